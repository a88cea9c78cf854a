/*
 * Event carrying a new, possibly null, currency and price for one device type on an account,
 * written to the stream named "accounts-" plus AccountId.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Events.Accounts.DeviceTypes;

public class AccountDeviceTypeUpdatedEvent : BaseEvent
{
    public AccountDeviceTypeUpdatedEvent()
    {
    }

    public Guid DeviceTypeId { get; set; }
    public Guid AccountId { get; set; }
    public ECurrency? Currency { get; set; }
    public double? Price { get; set; }
    public override string StreamId => $"accounts-{AccountId}";
    public override string EventCategory => "accounts";
}
