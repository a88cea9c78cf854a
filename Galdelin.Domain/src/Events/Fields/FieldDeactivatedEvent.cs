/*
 * Records the deactivation of one field, on the stream named after its UniqueId.
 */
namespace Galdelin.Domain.Events.Fields;

public class FieldDeactivatedEvent : BaseEvent
{
    public override string StreamId => $"fields-{UniqueId}";
    public override string EventCategory => "fields";
    public Guid UniqueId { get; set; }
}
