/*
 * Event marking an account comment active, on a stream keyed by its UniqueId.
 */
using System;

namespace Galdelin.Domain.Events.Accounts.Comments
{
    public class AccountCommentActivatedEvent : BaseEvent
    {
        public AccountCommentActivatedEvent() { }
        public Guid UniqueId { get; set; }
        public override string StreamId => $"accounts-{UniqueId}";
        public override string EventCategory => "accounts";
    }
}
