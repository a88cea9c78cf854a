/*
 * Carries a raw payload received from a device; the stream is keyed by SerialNumber, so a null
 * serial leaves two adjacent dashes.
 */
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.Devices;

public class DeviceRawDataReceivedEvent : BaseEvent, IHideFromSignalR
{
    public override string StreamId => $"devices-{SerialNumber}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => "devices";
    public string? SerialNumber { get; set; }
    public string? Payload { get; set; }
}
