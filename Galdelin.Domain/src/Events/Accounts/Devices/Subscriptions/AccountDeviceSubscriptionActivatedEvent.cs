/*
 * Event marking a device subscription active, identified only by UniqueId.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Events.Accounts.Devices.Subscriptions;

public class AccountDeviceSubscriptionActivatedEvent : BaseEvent
{
    public AccountDeviceSubscriptionActivatedEvent()
    {
    }

    public Guid UniqueId { get; set; }
    /// <summary>
    /// Recomputed on every read from the UTC clock, so the suffix (four-digit year, two-digit
    /// month) is the month of the read, not of EventDate.
    /// </summary>
    public override string StreamId => $"{StreamPrefixes.NamePrefixDevices}-{UniqueId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => StreamPrefixes.NamePrefixDevices;
}
