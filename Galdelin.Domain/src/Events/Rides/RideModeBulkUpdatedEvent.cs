/*
 * Records a bulk ride-mode change for an account, written to the shared "rides" stream.
 */
using System;

using Galdelin.Domain.Enums.Rides;
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.Rides
{
    public class RideModeBulkUpdatedEvent : BaseEvent, IAccountEvent
    {
        public Guid AccountId { get; set; }
        public ERideMode Mode { get; set; }

        public RideModeBulkUpdatedEvent()
        {
        }

        /// <summary>
        /// The constant key puts every account's bulk mode change into one stream.
        /// </summary>
        public override string StreamId => "rides";

        public override string EventCategory => "rides";
    }
}
