/*
 * Records that an account was activated; it carries only the account's Guid, which also names the
 * stream the event is stored in.
 */
using Galdelin.Domain.Requests.AlarmDesk;
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Events.Accounts;

public class AccountActivatedEvent : BaseEvent
{
    public AccountActivatedEvent()
    {
    }

    public Guid UniqueId { get; set; }
    public override string StreamId => $"{nameof(DomainConstants.StreamEventCategory.accounts).ToLower()}-{UniqueId}";
    public override string EventCategory => nameof(DomainConstants.StreamEventCategory.accounts);
}
