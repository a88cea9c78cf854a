/*
 * Event detaching a service from an account, carrying only the two ids, in the "accounts-" plus
 * AccountId stream.
 */
namespace Galdelin.Domain.Events.Accounts.Services;

public class ServiceRemovedFromAccountEvent : BaseEvent
{
    public ServiceRemovedFromAccountEvent()
    {
    }

    public Guid ServiceId { get; set; }
    public Guid AccountId { get; set; }

    public override string StreamId => $"accounts-{AccountId}";
    public override string EventCategory => "accounts";
}
