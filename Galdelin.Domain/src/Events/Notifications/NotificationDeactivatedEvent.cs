/*
 * Marks notification Id as deactivated, in the same notifications-{Id} stream as its other events.
 */
namespace Galdelin.Domain.Events.Notifications;
public class NotificationDeactivatedEvent : BaseEvent
{
    public NotificationDeactivatedEvent()
    {
    }
    
    public long Id { get; set; }

    public override string StreamId => $"notifications-{Id}";
    public override string EventCategory => EventCategories.Notifications;
}
