/*
 * Marks an object as activated; UniqueId alone selects the stream in the objects category.
 */
namespace Galdelin.Domain.Events.Objects;
public class ObjectActivatedEvent : BaseEvent
{
    public ObjectActivatedEvent()
    {
    }
    
    public Guid UniqueId { get; set; }

    public override string StreamId => $"{EventCategories.Objects}-{UniqueId}";
    public override string EventCategory => EventCategories.Objects;
}
