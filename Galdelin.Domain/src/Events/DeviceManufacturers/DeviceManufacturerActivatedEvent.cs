/*
 * Marks a device manufacturer as active. It is appended to the "devicemanufacturers-{UniqueId}"
 * stream and carries only the id.
 */
namespace Galdelin.Domain.Events.DeviceManufacturers;

public class DeviceManufacturerActivatedEvent : BaseEvent
{
    public override string StreamId =>
        $"devicemanufacturers-{UniqueId}";
    public override string EventCategory => "devicemanufacturers";
    public Guid UniqueId { get; set; }
}
