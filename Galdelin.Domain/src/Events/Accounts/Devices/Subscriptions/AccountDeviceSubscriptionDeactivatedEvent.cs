/*
 * Event marking a device subscription inactive, identified only by UniqueId.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Events.Accounts.Devices.Subscriptions;

public class AccountDeviceSubscriptionDeactivatedEvent : BaseEvent
{
    public AccountDeviceSubscriptionDeactivatedEvent()
    {
    }

    public Guid UniqueId { get; set; }
    /// <summary>
    /// Same month-suffixed formula as activation, taken from the UTC clock whenever the property is
    /// read.
    /// </summary>
    public override string StreamId => $"{StreamPrefixes.NamePrefixDevices}-{UniqueId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => StreamPrefixes.NamePrefixDevices;
}
