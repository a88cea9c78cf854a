/*
 * Records that an object comment was activated; it is filed in the objects category stream keyed
 * by UniqueId.
 */
namespace Galdelin.Domain.Events.AlarmDesk.ObjectComments;

public class ObjectCommentActivatedEvent : BaseEvent
{
    public ObjectCommentActivatedEvent()
    {
    }

    public Guid UniqueId { get; set; }

    public override string StreamId => $"{nameof(DomainConstants.StreamEventCategory.objects).ToLower()}-{UniqueId}";
    public override string EventCategory => nameof(DomainConstants.StreamEventCategory.objects);
}
