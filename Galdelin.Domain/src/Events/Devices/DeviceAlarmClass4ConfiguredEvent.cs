/*
 * Records an alarm class 4 configuration for one device; the stream name adds the UTC year and
 * month at the time it is read.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Events.Devices;

public class DeviceAlarmClass4ConfiguredEvent : BaseEvent
{
    public override string StreamId => $"devices-{UniqueId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => "devices";
    public Guid UniqueId { get; set; }
    public string? SerialNumber { get; set; }
    public EDeviceType DeviceType { get; set; }
}
