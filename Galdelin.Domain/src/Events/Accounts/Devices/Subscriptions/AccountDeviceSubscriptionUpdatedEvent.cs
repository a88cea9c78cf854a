/*
 * Event carrying the full state of a device subscription: the creation fields plus the device and
 * its separate access and invoicing end dates; the cancellation event derives from it.
 */
namespace Galdelin.Domain.Events.Accounts.Devices.Subscriptions;

public class AccountDeviceSubscriptionUpdatedEvent : BaseEvent
{
    public AccountDeviceSubscriptionUpdatedEvent()
    {
    }

    public Guid UniqueId { get; set; }
    public Guid AccountId { get; set; }
    public Guid SubscriptionId { get; set; }
    public DateTime StartDate { get; set; }
    public Guid StartUserId { get; set; }
    public Guid DeviceId { get; set; }
    public DateTime DeviceAccessEndDate { get; set; }
    public DateTime InvoicingEndDate { get; set; }
    public bool IsMigration { get; set; }
    /// <summary>
    /// The cancellation subclass overrides this with the same formula; the suffix comes from
    /// DateTime.UtcNow at read time.
    /// </summary>
    public override string StreamId => $"{StreamPrefixes.NamePrefixDevices}-{UniqueId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => StreamPrefixes.NamePrefixDevices;
}
