/*
 * Marks an object type as activated; UniqueId alone selects the stream in the object-types
 * category.
 */
namespace Galdelin.Domain.Events.ObjectTypes;
public class ObjectTypeActivatedEvent : BaseEvent
{
    public ObjectTypeActivatedEvent()
    {
    }
    
    public Guid UniqueId { get; set; }

    public override string StreamId => $"{EventCategories.ObjectTypes}-{UniqueId}";
    public override string EventCategory => EventCategories.ObjectTypes;
}
