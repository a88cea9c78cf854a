/*
 * Records a new comment on an object with the writing user, the note text and a priority flag, and
 * stores it in the objects-prefixed stream keyed by UniqueId.
 */
namespace Galdelin.Domain.Events.AlarmDesk.ObjectComments;

public class ObjectCommentCreatedEvent : BaseEvent
{
    public ObjectCommentCreatedEvent()
    {
    }

    public Guid ObjectId { get; set; }
    public Guid UserId { get; set; }
    public string Note { get; set; }
    public bool IsPriority { get; set; }
    public Guid UniqueId { get; set; }

    public override string StreamId => $"{nameof(DomainConstants.StreamEventCategory.objects).ToLower()}-{UniqueId}";
    public override string EventCategory => nameof(DomainConstants.StreamEventCategory.objects);
}
