/*
 * Records a raw payload sent to a device, identified by serial number and device type. It lands in
 * the monthly "devices-{UniqueId}-yyyyMM" stream.
 */
namespace Galdelin.Domain.Events.Devices;

using Galdelin.Domain.Enums;

public class RawCommandSentToDeviceEvent : BaseEvent
{
    public override string StreamId =>
        $"devices-{UniqueId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => "devices";
    public Guid UniqueId { get; set; }
    public string SerialNumber { get; set; }
    public EDeviceType DeviceType { get; set; }
    public string Payload { get; set; }
}
