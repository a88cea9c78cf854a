/*
 * Records a device's deactivation, streamed per device and per current UTC year and month.
 */
namespace Galdelin.Domain.Events.Devices;

public class DeviceDeactivatedEvent : BaseEvent
{
    public override string StreamId => $"devices-{UniqueId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => "devices";
    public Guid UniqueId { get; set; }
}
