/*
 * Creates a device profile with a name, a description and a DeviceTypeId. The DeviceTypeId is a
 * nullable Guid, so a profile can exist without a device type.
 */
namespace Galdelin.Domain.Events.DeviceProfiles;

public class DeviceProfileCreatedEvent : BaseEvent
{
    public override string StreamId =>
        $"deviceprofiles-{UniqueId}";
    public override string EventCategory => "deviceprofiles";
    public string Name { get; set; }
    public string Description { get; set; }
    public Guid? DeviceTypeId { get; set; }
    public Guid UniqueId { get; set; }
}
