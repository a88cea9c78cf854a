/*
 * Records an emergency mode setting for one device, in its monthly per-device stream.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Events.Devices;

public class DeviceEmergencyModeSetEvent : BaseEvent
{
    public override string StreamId => $"devices-{UniqueId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => "devices";
    public Guid UniqueId { get; set; }
    public string? SerialNumber { get; set; }
    /// <summary>
    /// If the sender sets neither value, the event carries 4 messages and 30 seconds.
    /// </summary>
    public int NumberOfMessages { get; set; } = 4;
    public int IntervalInSeconds { get; set; } = 30;
    public EDeviceType DeviceType { get; set; }
}
