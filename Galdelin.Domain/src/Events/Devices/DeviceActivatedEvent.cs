/*
 * Records a device's activation, streamed per device and per current UTC year and month.
 */
namespace Galdelin.Domain.Events.Devices;

public class DeviceActivatedEvent : BaseEvent
{
    public override string StreamId => $"devices-{UniqueId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => "devices";
    public Guid UniqueId { get; set; }
}
