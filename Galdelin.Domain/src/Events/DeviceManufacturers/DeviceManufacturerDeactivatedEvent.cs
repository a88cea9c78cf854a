/*
 * Marks a device manufacturer as inactive. It carries only the id and writes to the same
 * per-manufacturer stream.
 */
namespace Galdelin.Domain.Events.DeviceManufacturers;

public class DeviceManufacturerDeactivatedEvent : BaseEvent
{
    public override string StreamId =>
        $"devicemanufacturers-{UniqueId}";
    public override string EventCategory => "devicemanufacturers";
    public Guid UniqueId { get; set; }
}
