/*
 * Cancellation event that inherits every field of the subscription update event and keeps its
 * month-suffixed stream id under the devices prefix.
 */
namespace Galdelin.Domain.Events.Accounts.Devices.Subscriptions;

public class AccountDeviceSubscriptionCancelledEvent : AccountDeviceSubscriptionUpdatedEvent
{
    public AccountDeviceSubscriptionCancelledEvent() 
    {
    }

    public override string StreamId => $"{StreamPrefixes.NamePrefixDevices}-{UniqueId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => StreamPrefixes.NamePrefixDevices;
}
