/*
 * Marks notification Id as activated. Id 42 maps to the stream notifications-42 in the
 * notifications category.
 */
namespace Galdelin.Domain.Events.Notifications;
public class NotificationActivatedEvent : BaseEvent
{
    public NotificationActivatedEvent()
    {
    }

    public long Id { get; set; }

    public override string StreamId => $"notifications-{Id}";
    public override string EventCategory => EventCategories.Notifications;
}
