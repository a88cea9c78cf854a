/*
 * Updates a device profile's name, description and nullable DeviceTypeId. It appends to the same
 * stream as the create event.
 */
namespace Galdelin.Domain.Events.DeviceProfiles;

public class DeviceProfileUpdatedEvent : BaseEvent
{
    public override string StreamId =>
        $"deviceprofiles-{UniqueId}";
    public override string EventCategory => "deviceprofiles";
    public string Name { get; set; }
    public string Description { get; set; }
    public Guid? DeviceTypeId { get; set; }
    public Guid UniqueId { get; set; }
}
