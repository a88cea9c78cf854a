/*
 * Marks an object as deactivated; UniqueId alone selects the stream in the objects category.
 */
namespace Galdelin.Domain.Events.Objects;
public class ObjectDeactivatedEvent : BaseEvent
{
    public ObjectDeactivatedEvent()
    {
    }
    
    public Guid UniqueId { get; set; }
    public override string StreamId => $"{EventCategories.Objects}-{UniqueId}";
    public override string EventCategory => EventCategories.Objects;
}
