/*
 * Event attaching a service to an account together with its subscriptions, an empty list unless
 * set, in the "accounts-" plus AccountId stream.
 */
using Galdelin.Domain.Requests.Accounts.Services;

namespace Galdelin.Domain.Events.Accounts.Services;

public class ServiceAssignedToAccountEvent : BaseEvent
{
    public ServiceAssignedToAccountEvent()
    {
    }

    public Guid ServiceId { get; set; }
    public Guid AccountId { get; set; }

    public IList<SubscriptionInfoRequest> Subscriptions { get; set; } = new List<SubscriptionInfoRequest>();

    public override string StreamId => $"accounts-{AccountId}";
    public override string EventCategory => "accounts";
}
