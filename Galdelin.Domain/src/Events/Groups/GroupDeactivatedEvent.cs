/*
 * Records the deactivation of one group, on the stream named after its UniqueId.
 */
namespace Galdelin.Domain.Events.Groups;

public class GroupDeactivatedEvent : BaseEvent
{
    public override string StreamId => $"groups-{UniqueId}";
    public override string EventCategory => "groups";

    public Guid UniqueId { get; set; }
}
