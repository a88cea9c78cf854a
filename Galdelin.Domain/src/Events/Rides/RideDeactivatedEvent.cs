/*
 * Records deactivation of one ride in that ride's "rides-{UniqueId}" stream.
 */
using System;

namespace Galdelin.Domain.Events.Rides
{
    public class RideDeactivatedEvent : BaseEvent, IHasUniqueId
    {
        public RideDeactivatedEvent()
        {
        }

        public Guid UniqueId { get; set; }
        
        public override string StreamId => $"rides-{UniqueId}";
        
        public override string EventCategory => "rides";
    }
}
