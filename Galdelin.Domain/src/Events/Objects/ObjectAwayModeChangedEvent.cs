/*
 * Records away mode being enabled or disabled for an object, together with the AccountId it
 * relates to, in the per-object stream.
 */
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.Objects;
public class ObjectAwayModeChangedEvent : BaseEvent, IAccountEvent
{
    public ObjectAwayModeChangedEvent()
    {
    }

    public Guid UniqueId { get; set; }
    public Guid AccountId { get; set; }
    public bool Enabled { get; set; }

    public override string StreamId => $"{EventCategories.Objects}-{UniqueId}";
    public override string EventCategory => EventCategories.Objects;
}
