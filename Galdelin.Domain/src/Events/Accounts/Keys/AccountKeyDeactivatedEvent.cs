/*
 * Event recording that an account key was deactivated and by whom, streamed under "accounts-" plus
 * the key's UniqueId rather than AccountId.
 */
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.Accounts.Keys;

public class AccountKeyDeactivatedEvent : BaseEvent, IHasUniqueId, IAccountEvent
{
    public AccountKeyDeactivatedEvent()
    {
    }

    public Guid UniqueId { get; set; }
    public Guid AccountId { get; set; }
    public string KeyId { get; set; }
    public string? Label { get; set; }
    public Guid DeactivatedBy { get; set; }
    public override string StreamId => $"accounts-{UniqueId}";
    public override string EventCategory => "accounts";
}
