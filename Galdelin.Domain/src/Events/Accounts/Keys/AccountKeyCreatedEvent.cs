/*
 * Event creating an account key with an optional label and an initial active flag, streamed under
 * "accounts-" plus the key's UniqueId, not AccountId.
 */
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.Accounts.Keys;

public class AccountKeyCreatedEvent : BaseEvent, IHasUniqueId, IAccountEvent
{
    public AccountKeyCreatedEvent()
    {
    }

    public Guid UniqueId { get; set; }
    public Guid AccountId { get; set; }
    public string KeyId { get; set; }
    public string? Label { get; set; }
    public bool IsActive { get; set; }
    public override string StreamId => $"accounts-{UniqueId}";
    public override string EventCategory => "accounts";
}
