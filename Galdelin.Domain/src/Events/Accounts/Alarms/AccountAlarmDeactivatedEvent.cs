/*
 * Event marking an account alarm inactive, on the accounts stream keyed by UniqueId.
 */
using System;

namespace Galdelin.Domain.Events.Accounts.Alarms
{
    public class AccountAlarmDeactivatedEvent : BaseEvent
    {
        public AccountAlarmDeactivatedEvent() { }

        public Guid UniqueId { get; set; }

        public override string StreamId => $"accounts-{UniqueId}";
        public override string EventCategory => "accounts";
    }
}
