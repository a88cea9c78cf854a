/*
 * Records a field being attached to an object type. The stream is chosen by ObjectTypeId, so all
 * field changes for one type share it.
 */
namespace Galdelin.Domain.Events.ObjectTypes.Fields;
public class FieldAssignedToObjectTypeEvent : BaseEvent
{
    public FieldAssignedToObjectTypeEvent()
    {
    }
    
    public Guid ObjectTypeId { get; set; }
    public Guid FieldId { get; set; }

    public override string StreamId => $"{EventCategories.ObjectTypes}-{ObjectTypeId}";
    public override string EventCategory => EventCategories.ObjectTypes;
}
