/*
 * Records that an alarm was deactivated, in the same "alarms-{UniqueId}" stream as its other
 * events.
 */
namespace Galdelin.Domain.Events.AlarmDesk;

public class AlarmDeactivatedEvent : BaseEvent
{
    public AlarmDeactivatedEvent()
    {
    }

    public Guid UniqueId { get; set; }

    public override string StreamId => $"{nameof(DomainConstants.StreamEventCategory.alarms).ToLower()}-{UniqueId}";
    public override string EventCategory => nameof(DomainConstants.StreamEventCategory.alarms);
}
