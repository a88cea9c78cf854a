/*
 * Event unlinking a device type from an account, with no price data, appended to the "accounts-"
 * plus AccountId stream.
 */
namespace Galdelin.Domain.Events.Accounts.DeviceTypes;

public class DeviceTypeRemovedFromAccountEvent : BaseEvent
{
    public DeviceTypeRemovedFromAccountEvent()
    {
    }

    public Guid DeviceTypeId { get; set; }
    public Guid AccountId { get; set; }
    public override string StreamId => $"accounts-{AccountId}";
    public override string EventCategory => "accounts";
}
