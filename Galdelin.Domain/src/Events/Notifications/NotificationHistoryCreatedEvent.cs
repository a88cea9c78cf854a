/*
 * Records the creation of a notification history entry; Id 7 gives the stream notifications-7 in
 * the notifications category.
 */
namespace Galdelin.Domain.Events.Notifications;
public class NotificationHistoryCreatedEvent : BaseEvent
{
    public NotificationHistoryCreatedEvent()
    {
    }
    
    public long Id { get; set; }

    public override string StreamId => $"notifications-{Id}";
    public override string EventCategory => EventCategories.Notifications;
}
