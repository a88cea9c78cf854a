/*
 * Event signalling an account alarm update, on the accounts stream keyed by UniqueId.
 */
using System;

namespace Galdelin.Domain.Events.Accounts.Alarms
{
    public class AccountAlarmUpdatedEvent : BaseEvent
    {
        public AccountAlarmUpdatedEvent() { }

        public Guid UniqueId { get; set; }
        public override string StreamId => $"accounts-{UniqueId}";
        public override string EventCategory => "accounts";
    }
}
