/*
 * Records a new icon URL for an object, together with its account id; a null IconUrl is allowed.
 */
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.Objects;
public class ObjectIconUpdatedEvent : BaseEvent, IAccountEvent
{
    public ObjectIconUpdatedEvent()
    {
    }
    
    public Guid UniqueId { get; set; }
    public Guid AccountId { get; set; }
    public string? IconUrl { get; set; }
    public override string StreamId => $"{EventCategories.Objects}-{UniqueId}";
    public override string EventCategory => EventCategories.Objects;
}
