/*
 * Replaces a device module's name and IsRequired flag. It is appended to the same per-module
 * stream as the create event.
 */
namespace Galdelin.Domain.Events.DeviceModules;

public class DeviceModuleUpdatedEvent : BaseEvent
{
    public override string StreamId =>
        $"devicemodules-{UniqueId}";
    public override string EventCategory => "devicemodules";

    public string ModuleName { get; set; }
    
    public bool IsRequired { get; set; }
    public Guid UniqueId { get; set; }
}
