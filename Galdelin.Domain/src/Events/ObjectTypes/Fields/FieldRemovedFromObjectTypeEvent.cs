/*
 * Records the removal of a field from an object type. As a MediatR IRequest<bool>, it can also be
 * sent to a handler that returns a bool.
 */
using MediatR;

namespace Galdelin.Domain.Events.ObjectTypes.Fields;
public class FieldRemovedFromObjectTypeEvent : BaseEvent, IRequest<bool>
{
    public FieldRemovedFromObjectTypeEvent()
    {
    }
    
    public Guid ObjectTypeId { get; set; }
    public Guid FieldId { get; set; }

    public override string StreamId => $"{EventCategories.ObjectTypes}-{ObjectTypeId}";
    public override string EventCategory => EventCategories.ObjectTypes;
}
