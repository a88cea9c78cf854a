/*
 * Event recording a new account comment: the account, the user, the note text and a priority flag.
 * Its stream is keyed by the comment's UniqueId, not AccountId.
 */
using System;

namespace Galdelin.Domain.Events.Accounts.Comments
{
    public class AccountCommentCreatedEvent : BaseEvent
    {
        public AccountCommentCreatedEvent() { }
        public Guid AccountId { get; set; }
        public Guid UserId { get; set; }
        public string Note { get; set; }
        public bool IsPriority { get; set; }
        public Guid UniqueId { get; set; }
        public override string StreamId => $"accounts-{UniqueId}";
        public override string EventCategory => "accounts";
    }
}
