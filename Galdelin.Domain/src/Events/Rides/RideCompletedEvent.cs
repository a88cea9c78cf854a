/*
 * Records completion of one ride, keyed by its Guid stream while also carrying the numeric RideId
 * and optional object and account key references.
 */
using System;

namespace Galdelin.Domain.Events.Rides
{
    public class RideCompletedEvent : BaseEvent, IHasUniqueId
    {
        public Guid UniqueId { get; set; }
        public long RideId { get; set; }
        public long? ObjectId { get; set; }
        public long? AccountKeyId { get; set; }
        public DateTime CompletedDate { get; set; }

        public RideCompletedEvent()
        {
        }

        public override string StreamId => $"rides-{UniqueId}";

        public override string EventCategory => "rides";
    }
}
