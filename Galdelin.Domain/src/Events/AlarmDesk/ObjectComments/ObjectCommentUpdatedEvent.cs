/*
 * Records an edited object comment with its object, user, note text and priority flag, in the same
 * objects-prefixed stream as the create event.
 */
namespace Galdelin.Domain.Events.AlarmDesk.ObjectComments;

public class ObjectCommentUpdatedEvent : BaseEvent
{
    public ObjectCommentUpdatedEvent()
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
