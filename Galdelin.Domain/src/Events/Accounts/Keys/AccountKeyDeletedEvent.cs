/*
 * Event deleting an account key, streamed under "accounts-" plus the key's UniqueId, the same
 * stream as that key's creation and activation events.
 */
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.Accounts.Keys;

public class AccountKeyDeletedEvent : BaseEvent, IHasUniqueId, IAccountEvent
{
    public AccountKeyDeletedEvent()
    {
    }

    public Guid UniqueId { get; set; }
    public Guid AccountId { get; set; }
    public string KeyId { get; set; }
    public string? Label { get; set; }
    public override string StreamId => $"accounts-{UniqueId}";
    public override string EventCategory => "accounts";
}
