/*
 * Marks a device module as active, identified only by UniqueId in the "devicemodules" stream.
 */
namespace Galdelin.Domain.Events.DeviceModules;

public class DeviceModuleActivatedEvent : BaseEvent
{
    public override string StreamId =>
        $"devicemodules-{UniqueId}";
    public override string EventCategory => "devicemodules";
    public Guid UniqueId { get; set; }
}
