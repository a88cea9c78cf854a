/*
 * Records activation of one ride in that ride's "rides-{UniqueId}" stream.
 */
using System;

namespace Galdelin.Domain.Events.Rides
{
    public class RideActivatedEvent : BaseEvent, IHasUniqueId
    {
        public RideActivatedEvent()
        {
        }

        public Guid UniqueId { get; set; }
        
        public override string StreamId => $"rides-{UniqueId}";
        
        public override string EventCategory => "rides";
    }
}
