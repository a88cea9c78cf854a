/*
 * Records that an email notification for an alarm was sent, holding the recipient addresses and
 * the message text, and stores it in the alarm's stream.
 */
namespace Galdelin.Domain.Events.AlarmDesk;

public class AlarmEmailNotificationSentEvent : BaseEvent
{
    public AlarmEmailNotificationSentEvent()
    {
    }

    public Guid UniqueId { get; set; }
    public IList<string> Emails { get; set; }
    public string Message { get; set; }

    public override string StreamId => $"{nameof(DomainConstants.StreamEventCategory.alarms).ToLower()}-{UniqueId}";
    public override string EventCategory => nameof(DomainConstants.StreamEventCategory.alarms);
}
