/*
 * Creates a device module with a name and an IsRequired flag. Its stream
 * "devicemodules-{UniqueId}" is shared by all later events for that module.
 */
namespace Galdelin.Domain.Events.DeviceModules;

public class DeviceModuleCreatedEvent  : BaseEvent
{
    public override string StreamId =>
        $"devicemodules-{UniqueId}";
    public override string EventCategory => "devicemodules";
    
    public string ModuleName { get; set; }

    public bool IsRequired { get; set; }
    public Guid UniqueId { get; set; }
}
