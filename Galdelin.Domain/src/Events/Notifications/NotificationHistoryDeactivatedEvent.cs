/*
 * Marks a notification history record as deactivated; its long Id forms the stream id as
 * notifications-{Id}, in the notifications category.
 */
namespace Galdelin.Domain.Events.Notifications;
public class NotificationHistoryDeactivatedEvent : BaseEvent
{
    public NotificationHistoryDeactivatedEvent()
    {
    }
    
    public long Id { get; set; }

    public override string StreamId => $"notifications-{Id}";
    public override string EventCategory => EventCategories.Notifications;
}
