/*
 * Records that an SMS notification for an alarm was sent, holding the recipient phone numbers and
 * the message text, and stores it in the alarm's stream.
 */
namespace Galdelin.Domain.Events.AlarmDesk;

public class AlarmSmsNotificationSentEvent : BaseEvent
{
    public AlarmSmsNotificationSentEvent()
    {
    }

    public Guid UniqueId { get; set; }
    public IList<string> PhoneNumbers { get; set; }
    public string Message { get; set; }

    public override string StreamId => $"{nameof(DomainConstants.StreamEventCategory.alarms).ToLower()}-{UniqueId}";
    public override string EventCategory => nameof(DomainConstants.StreamEventCategory.alarms);
}
