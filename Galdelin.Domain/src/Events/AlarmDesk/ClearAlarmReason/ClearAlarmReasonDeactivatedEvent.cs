/*
 * Records that a clear-alarm reason was deactivated; it is filed under the "alarms-" prefix with
 * its UniqueId.
 */
namespace Galdelin.Domain.Events.AlarmDesk.ClearAlarmReason;

public class ClearAlarmReasonDeactivatedEvent : BaseEvent
{
    public ClearAlarmReasonDeactivatedEvent()
    {
    }

    public Guid UniqueId { get; set; }
    
    public override string StreamId => $"{nameof(DomainConstants.StreamEventCategory.alarms).ToLower()}-{UniqueId}";
    public override string EventCategory => nameof(DomainConstants.StreamEventCategory.alarms);
}
