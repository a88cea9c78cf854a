/*
 * Inherits every session field and adds AccountId, and it is written to the same per-session
 * stream as the creation event.
 */
using System;

using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.Sessions
{
    public class SessionUpdatedEvent : SessionCreatedEvent, IAccountEvent
    {
        public Guid AccountId { get; set; }

        public SessionUpdatedEvent()
        {
        }

        public override string StreamId => $"sessions-{UniqueId}";
        
        public override string EventCategory => "sessions";
    }
}
