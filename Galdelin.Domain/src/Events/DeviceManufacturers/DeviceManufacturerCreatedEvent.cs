/*
 * Creates a device manufacturer with its name. It opens the "devicemanufacturers-{UniqueId}"
 * stream that later activate, deactivate and update events share.
 */
namespace Galdelin.Domain.Events.DeviceManufacturers;

public class DeviceManufacturerCreatedEvent : BaseEvent
{
    public override string StreamId =>
        $"devicemanufacturers-{UniqueId}";
    public override string EventCategory => "devicemanufacturers";
    
    public string ManufacturerName { get; set; }
    
    public Guid UniqueId { get; set; }
}
