/*
 * Records a user receiving and interacting with a notification, with both times optional. The
 * stream is chosen by the history Id, not by NotificationId, giving notifications-{Id}.
 */
namespace Galdelin.Domain.Events.Notifications;
public class NotificationHistoryUpdatedEvent : BaseEvent
{
    public NotificationHistoryUpdatedEvent()
    {
    }
    
    public long Id { get; set; }
    public long NotificationId { get; set; }
    public long UserId { get; set; }
    public DateTime? ReceivedAt { get; set; }
    public DateTime? InteractedWithAt { get; set; }

    public override string StreamId => $"notifications-{Id}";
    public override string EventCategory => EventCategories.Notifications;
}
