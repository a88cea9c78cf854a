/*
 * Records the creation of a notification; its long Id forms the stream id as notifications-{Id},
 * in the notifications category.
 */
namespace Galdelin.Domain.Events.Notifications;
public class NotificationCreatedEvent : BaseEvent
{
    public NotificationCreatedEvent()
    {
    }
    
    public long Id { get; set; }

    public override string StreamId => $"notifications-{Id}";
    public override string EventCategory => EventCategories.Notifications;
}
