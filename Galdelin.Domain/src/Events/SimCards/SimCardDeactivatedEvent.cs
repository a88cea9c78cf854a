/*
 * Records deactivation of a SIM card in its "simcards-{UniqueId}" stream.
 */
using System;

namespace Galdelin.Domain.Events.SimCards
{
    public class SimCardDeactivatedEvent : BaseEvent
    {
        public SimCardDeactivatedEvent()
        {
        }

        public Guid UniqueId { get; set; }
        
        public override string StreamId => $"simcards-{UniqueId}";
        
        public override string EventCategory => "simcards";
    }
}
