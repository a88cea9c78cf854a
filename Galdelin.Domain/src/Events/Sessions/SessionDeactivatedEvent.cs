/*
 * Records deactivation of a session in its "sessions-{UniqueId}" stream.
 */
using System;

namespace Galdelin.Domain.Events.Sessions
{
    public class SessionDeactivatedEvent : BaseEvent, IHasUniqueId
    {
        public SessionDeactivatedEvent()
        {
        }

        public Guid UniqueId { get; set; }
        
        public override string StreamId => $"sessions-{UniqueId}";
        
        public override string EventCategory => "sessions";
    }
}
