/*
 * Event marking an account comment inactive, on a stream keyed by its UniqueId.
 */
using System;

namespace Galdelin.Domain.Events.Accounts.Comments
{
    public class AccountCommentDeactivatedEvent : BaseEvent
    {
        public AccountCommentDeactivatedEvent() { }
        public Guid UniqueId { get; set; }
        public override string StreamId => $"accounts-{UniqueId}";
        public override string EventCategory => "accounts";
    }
}
