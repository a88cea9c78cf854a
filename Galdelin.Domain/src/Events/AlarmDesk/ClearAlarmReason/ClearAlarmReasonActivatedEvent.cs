/*
 * Records that a clear-alarm reason was activated; it is filed under the "alarms-" prefix with its
 * UniqueId, not under a separate category of its own.
 */
namespace Galdelin.Domain.Events.AlarmDesk.ClearAlarmReason;

public class ClearAlarmReasonActivatedEvent : BaseEvent
{
    public ClearAlarmReasonActivatedEvent()
    {
    }
    
    public Guid UniqueId { get; set; }
    
    public override string StreamId => $"{nameof(DomainConstants.StreamEventCategory.alarms).ToLower()}-{UniqueId}";
    public override string EventCategory => nameof(DomainConstants.StreamEventCategory.alarms);
}
