/*
 * Records that an account was deactivated; it holds only the Guid that selects the "accounts-"
 * stream.
 */
namespace Galdelin.Domain.Events.Accounts;

public class AccountDeactivatedEvent : BaseEvent
{
    public AccountDeactivatedEvent()
    {
    }

    public Guid UniqueId { get; set; }
    public override string StreamId => $"{nameof(DomainConstants.StreamEventCategory.accounts).ToLower()}-{UniqueId}";
    public override string EventCategory => nameof(DomainConstants.StreamEventCategory.accounts);
}
