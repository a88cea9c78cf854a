/*
 * Inherits every ride field from RideCreatedEvent and adds AccountId, so an update carries the
 * full ride state in the same per-ride stream.
 */
using System;

using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.Rides
{
    public class RideUpdatedEvent : RideCreatedEvent, IAccountEvent
    {
        public Guid AccountId { get; set; }

        public RideUpdatedEvent()
        {
        }

        public override string StreamId => $"rides-{UniqueId}";
        
        public override string EventCategory => "rides";
    }
}
