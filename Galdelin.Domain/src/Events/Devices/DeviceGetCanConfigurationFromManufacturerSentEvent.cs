/*
 * Records a request for a device's CAN configuration from its manufacturer, keyed by UniqueId,
 * with SerialNumber and DeviceType alongside.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Events.Devices;

public class DeviceGetCanConfigurationFromManufacturerSentEvent : BaseEvent
{
    public override string StreamId => $"devices-{UniqueId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => "devices";
    public Guid UniqueId { get; set; }
    public string? SerialNumber { get; set; }
    public EDeviceType DeviceType { get; set; }
}
