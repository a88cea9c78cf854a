/*
 * Event linking a device type to an account with an optional currency and price; it uses the same
 * "accounts-" plus AccountId stream as the update and removal events.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Events.Accounts.DeviceTypes;

public class DeviceTypeAssignedToAccountEvent : BaseEvent
{
    public DeviceTypeAssignedToAccountEvent()
    {
    }

    public Guid DeviceTypeId { get; set; }
    public Guid AccountId { get; set; }
    public ECurrency? Currency { get; set; }
    public double? Price { get; set; }
    public override string StreamId => $"accounts-{AccountId}";
    public override string EventCategory => "accounts";
}
