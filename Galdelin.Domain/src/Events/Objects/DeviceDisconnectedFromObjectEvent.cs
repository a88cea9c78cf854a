/*
 * Records a device being detached from an object; the object's UniqueId, not DeviceId, selects the
 * stream in the objects category.
 */
namespace Galdelin.Domain.Events.Objects;
public class DeviceDisconnectedFromObjectEvent : BaseEvent
{
    public DeviceDisconnectedFromObjectEvent()
    {
    }
    
    public Guid UniqueId { get; set; }
    public Guid DeviceId { get; set; }

    public override string StreamId => $"{EventCategories.Objects}-{UniqueId}";
    public override string EventCategory => EventCategories.Objects;
}
