/*
 * Event recording that an account key was activated and by whom, in a stream keyed by the key's
 * own UniqueId rather than by the account.
 */
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.Accounts.Keys;

public class AccountKeyActivatedEvent : BaseEvent, IHasUniqueId, IAccountEvent
{
    public AccountKeyActivatedEvent()
    {
    }

    public Guid UniqueId { get; set; }
    public Guid AccountId { get; set; }
    public string KeyId { get; set; }
    public string? Label { get; set; }
    public Guid ActivatedBy { get; set; }
    public override string StreamId => $"accounts-{UniqueId}";
    public override string EventCategory => "accounts";
}
