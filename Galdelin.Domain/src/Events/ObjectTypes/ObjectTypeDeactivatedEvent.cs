/*
 * Marks an object type as deactivated; UniqueId alone selects the stream in the object-types
 * category.
 */
namespace Galdelin.Domain.Events.ObjectTypes;
public class ObjectTypeDeactivatedEvent : BaseEvent
{
    public ObjectTypeDeactivatedEvent()
    {
    }
    
    public Guid UniqueId { get; set; }

    public override string StreamId => $"{EventCategories.ObjectTypes}-{UniqueId}";
    public override string EventCategory => EventCategories.ObjectTypes;
}
