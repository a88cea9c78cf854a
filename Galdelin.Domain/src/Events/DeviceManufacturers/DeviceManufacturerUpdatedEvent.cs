/*
 * Renames a device manufacturer. It carries the new ManufacturerName and appends to the
 * manufacturer's stream, which has no month suffix.
 */
namespace Galdelin.Domain.Events.DeviceManufacturers;
public class DeviceManufacturerUpdatedEvent : BaseEvent
{
    public override string StreamId =>
        $"devicemanufacturers-{UniqueId}";
    public override string EventCategory => "devicemanufacturers";
    
    public string ManufacturerName { get; set; }
    
    public Guid UniqueId { get; set; }
}
