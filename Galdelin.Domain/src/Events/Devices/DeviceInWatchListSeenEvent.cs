/*
 * Records that a watch-listed device was seen, carrying its UniqueId and SerialNumber, in a
 * monthly stream.
 */
namespace Galdelin.Domain.Events.Devices;

public class DeviceInWatchListSeenEvent : BaseEvent
{
    public override string StreamId => $"devices-{UniqueId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => "devices";
    public Guid UniqueId { get; set; }
    public string? SerialNumber { get; set; }
}
