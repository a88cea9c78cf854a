/*
 * Describes a new object type: its name, icon, parent, field and service ids, and linked device
 * types, in the per-object-type stream.
 */
using Galdelin.Domain.Responses.ObjectTypes;

namespace Galdelin.Domain.Events.ObjectTypes;
public class ObjectTypeCreatedEvent
    : BaseEvent, IHasUniqueId
{
    public ObjectTypeCreatedEvent()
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
