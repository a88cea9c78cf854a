/*
 * Moves a device to another profile; here the monthly stream is keyed by DeviceId rather than
 * UniqueId.
 */
namespace Galdelin.Domain.Events.Devices;

public class DeviceProfileChangedEvent : BaseEvent
{
    public override string StreamId => $"devices-{DeviceId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => "devices";
    public Guid DeviceId { get; set; }
    public Guid ProfileId { get; set; }
}
