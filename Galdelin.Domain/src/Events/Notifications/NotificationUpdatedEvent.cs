/*
 * Carries a notification's edited content, push type, recipient count and optional send time,
 * written to the notifications-{Id} stream. RecipientsCount is a plain int that stays zero when it
 * is not set.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Events.Notifications;
public class NotificationUpdatedEvent : BaseEvent
{
    public NotificationUpdatedEvent()
    {
    }
    
    public long Id { get; set; }
    public string? Body { get; set; }
    public string? Title { get; set; }
    public string? Url { get; set; }
    public EPushNotificationType Type { get; set; }
    public int RecipientsCount { get; set; }
    public DateTime? SentAt { get; set; }

    public override string StreamId => $"notifications-{Id}";
    public override string EventCategory => EventCategories.Notifications;
}
