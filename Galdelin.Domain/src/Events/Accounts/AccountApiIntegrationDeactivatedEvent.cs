/*
 * Records that an account's API integration was deactivated; the event goes into the same
 * "accounts-{UniqueId}" stream as the other account events.
 */
namespace Galdelin.Domain.Events.Accounts;

public class AccountApiIntegrationDeactivatedEvent : BaseEvent
{
    public AccountApiIntegrationDeactivatedEvent()
    {
    }
    
    public Guid UniqueId { get; set; }
    public override string StreamId => $"{nameof(DomainConstants.StreamEventCategory.accounts).ToLower()}-{UniqueId}";
    public override string EventCategory => nameof(DomainConstants.StreamEventCategory.accounts);
}
