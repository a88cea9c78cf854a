/*
 * Marks a device module as inactive, carrying only the id for the per-module stream.
 */
namespace Galdelin.Domain.Events.DeviceModules;

public class DeviceModuleDeactivatedEvent : BaseEvent
{
    public override string StreamId =>
        $"devicemodules-{UniqueId}";
    public override string EventCategory => "devicemodules";
    public Guid UniqueId { get; set; }
}
