/*
 * Marks a device profile as active. It carries only UniqueId and writes to
 * "deviceprofiles-{UniqueId}".
 */
namespace Galdelin.Domain.Events.DeviceProfiles;

public class DeviceProfileActivatedEvent : BaseEvent
{
    public override string StreamId =>
        $"deviceprofiles-{UniqueId}";
    public override string EventCategory => "deviceprofiles";
    public Guid UniqueId { get; set; }
}
