/*
 * Marks a device profile as inactive, carrying only the id for the per-profile stream.
 */
namespace Galdelin.Domain.Events.DeviceProfiles;

public class DeviceProfileDeactivatedEvent : BaseEvent
{
    public override string StreamId =>
        $"deviceprofiles-{UniqueId}";
    public override string EventCategory => "deviceprofiles";
    public Guid UniqueId { get; set; }
}
