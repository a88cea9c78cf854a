/*
 * Event replacing the subscription list of a service on an account; the list starts empty, and the
 * stream is "accounts-" plus AccountId.
 */
using Galdelin.Domain.Requests.Accounts.Services;

namespace Galdelin.Domain.Events.Accounts.Services;

public class AccountServiceUpdatedEvent : BaseEvent
{
    public AccountServiceUpdatedEvent()
    {
    }

    public Guid ServiceId { get; set; }
    public Guid AccountId { get; set; }

    public IList<SubscriptionInfoRequest> Subscriptions { get; set; } = new List<SubscriptionInfoRequest>();
    public override string StreamId => $"accounts-{AccountId}";
    public override string EventCategory => "accounts";
}
