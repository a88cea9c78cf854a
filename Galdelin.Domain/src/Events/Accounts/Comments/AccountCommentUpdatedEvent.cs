/*
 * Event carrying a comment's new account, user, note and priority flag, streamed under the
 * comment's UniqueId. It has the same fields as the creation event.
 */
using System;

namespace Galdelin.Domain.Events.Accounts.Comments
{
    public class AccountCommentUpdatedEvent : BaseEvent
    {
        public AccountCommentUpdatedEvent() { }
        public Guid AccountId { get; set; }
        public Guid UserId { get; set; }
        public string Note { get; set; }
        public bool IsPriority { get; set; }
        public Guid UniqueId { get; set; }
        public override string StreamId => $"accounts-{UniqueId}";
        public override string EventCategory => "accounts";
    }
}
