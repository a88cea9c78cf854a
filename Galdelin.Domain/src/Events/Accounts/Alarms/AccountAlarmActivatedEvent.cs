/*
 * Event marking an account alarm active, in the accounts category, on a stream keyed by UniqueId.
 */
using System;

namespace Galdelin.Domain.Events.Accounts.Alarms
{
    public class AccountAlarmActivatedEvent : BaseEvent
    {
        public AccountAlarmActivatedEvent() { }

        public Guid UniqueId { get; set; }
        public override string StreamId => $"accounts-{UniqueId}";
        public override string EventCategory => "accounts";
    }
}
