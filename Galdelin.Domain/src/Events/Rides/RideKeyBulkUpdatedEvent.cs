/*
 * Records a bulk key change for an account's rides, written to the shared "rides" stream.
 */
using System;

using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.Rides
{
    public class RideKeyBulkUpdatedEvent : BaseEvent, IAccountEvent
    {
        public Guid AccountId { get; set; }
        public Guid Key { get; set; }

        public RideKeyBulkUpdatedEvent()
        {
        }

        /// <summary>
        /// The constant key puts every bulk key update, whatever the account, into one stream.
        /// </summary>
        public override string StreamId => "rides";

        public override string EventCategory => "rides";
    }
}
