/*
 * Sets the polarity of one device pin, named by Identifier; the device is given by UniqueId,
 * SerialNumber and DeviceType, in its monthly stream.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Events.Devices;

public class DevicePinPolarityConfiguredEvent : BaseEvent
{
    public override string StreamId => $"devices-{UniqueId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => "devices";
    public Guid UniqueId { get; set; }
    public string? SerialNumber { get; set; }
    public string? Identifier { get; set; }
    public EPinPolarity Polarity { get; set; }
    public EDeviceType DeviceType { get; set; }
}
