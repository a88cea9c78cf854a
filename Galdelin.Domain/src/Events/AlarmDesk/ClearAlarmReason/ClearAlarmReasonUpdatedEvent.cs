/*
 * Records a changed clear-alarm reason text, in the same "alarms-{UniqueId}" stream as the
 * reason's create event.
 */
namespace Galdelin.Domain.Events.AlarmDesk.ClearAlarmReason;

public class ClearAlarmReasonUpdatedEvent : BaseEvent
{
    public ClearAlarmReasonUpdatedEvent()
    {
    }

    public string Reason { get; set; }
    public Guid UniqueId { get; set; }
    
    public override string StreamId => $"{nameof(DomainConstants.StreamEventCategory.alarms).ToLower()}-{UniqueId}";
    public override string EventCategory => nameof(DomainConstants.StreamEventCategory.alarms);
}
