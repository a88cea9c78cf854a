/*
 * Event recording a new account alarm with its account, subscription type, start date and starting
 * user. The stream key uses UniqueId, not AccountId, so the alarm's later events share that
 * stream.
 */
using System;

namespace Galdelin.Domain.Events.Accounts.Alarms
{
    public class AccountAlarmCreatedEvent : BaseEvent
    {
        public AccountAlarmCreatedEvent() { }

        public Guid UniqueId { get; set; }

        public Guid AccountId { get; set; }

        public Guid SubscriptionTypeId { get; set; }

        public DateTime StartDate { get; set; }

        public Guid StartUserId { get; set; }

        public override string StreamId => $"accounts-{UniqueId}";
        public override string EventCategory => "accounts";
    }
}
