/*
 * Records a subscription being replaced on an object, naming the device, subscription, service and
 * subscription type involved; the object's UniqueId picks the stream.
 */
namespace Galdelin.Domain.Events.Objects;
public class ObjectSubscriptionReplacedEvent : BaseEvent
{
    public ObjectSubscriptionReplacedEvent()
    {
    }
    
    public Guid UniqueId { get; set; }
    public Guid DeviceId { get; set; }
    public Guid SubscriptionId { get; set; }
    public Guid ServiceId { get; set; }
    public Guid SubscriptionTypeId { get; set; }

    public override string StreamId => $"{EventCategories.Objects}-{UniqueId}";
    public override string EventCategory => EventCategories.Objects;
}
