/*
 * Records activation of a SIM card in its "simcards-{UniqueId}" stream.
 */
using System;

namespace Galdelin.Domain.Events.SimCards
{
    public class SimCardActivatedEvent : BaseEvent
    {
        public SimCardActivatedEvent()
        {
        }

        public Guid UniqueId { get; set; }
        
        public override string StreamId => $"simcards-{UniqueId}";
        
        public override string EventCategory => "simcards";
    }
}
