/*
 * Marks a notification history record as active; its long Id forms the stream id as
 * notifications-{Id}, under the notifications category.
 */
namespace Galdelin.Domain.Events.Notifications;
public class NotificationHistoryActivatedEvent : BaseEvent
{
    public NotificationHistoryActivatedEvent()
    {
    }
    
    public long Id { get; set; }

    public override string StreamId => $"notifications-{Id}";
    public override string EventCategory => EventCategories.Notifications;
}
