/*
 * Carries an object type's name, icon, parent, field, service and device-type data after an
 * update, with the same shape as the creation event.
 */
using Galdelin.Domain.Responses.ObjectTypes;

namespace Galdelin.Domain.Events.ObjectTypes;
public class ObjectTypeUpdatedEvent
    : BaseEvent, IHasUniqueId
{
    public ObjectTypeUpdatedEvent()
    {
    }

    public string Name { get; set; }
    public Guid IconId { get; set; }
    public Guid ParentObjectId { get; set; }
    public IList<Guid> Fields { get; set; } = new List<Guid>();
    public IList<Guid> Services { get; set; } = new List<Guid>();

    /// <summary>
    /// A public field rather than a property, initialized to an empty list just like Fields and
    /// Services.
    /// </summary>
    public IList<ObjectTypeDeviceTypeInfo> DeviceTypes = new List<ObjectTypeDeviceTypeInfo>();
    public Guid UniqueId { get; set; }
    public override string StreamId => $"{EventCategories.ObjectTypes}-{UniqueId}";
    public override string EventCategory => EventCategories.ObjectTypes;
}
