/*
 * Records a GPS reset for one device, in a stream keyed by UniqueId and the current UTC month; it
 * also implements IAdminGlobalEvent.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.Devices;

public class DeviceGPSResetEvent : BaseEvent, IAdminGlobalEvent
{
    public override string StreamId => $"devices-{UniqueId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => "devices";
    public Guid UniqueId { get; set; }
    public string? SerialNumber { get; set; }
    public EDeviceType DeviceType { get; set; }
}
