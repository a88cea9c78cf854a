/*
 * Records the creation of a clear-alarm reason with its text. The stream uses the alarms prefix
 * plus UniqueId, so it shares the category with alarm events.
 */
namespace Galdelin.Domain.Events.AlarmDesk.ClearAlarmReason;

public class ClearAlarmReasonCreatedEvent : BaseEvent
{
    public ClearAlarmReasonCreatedEvent()
    {
    }

    public string Reason { get; set; }
    public Guid UniqueId { get; set; }
    
    public override string StreamId => $"{nameof(DomainConstants.StreamEventCategory.alarms).ToLower()}-{UniqueId}";
    public override string EventCategory => nameof(DomainConstants.StreamEventCategory.alarms);
}
