/*
 * Records that an alarm was activated, in the stream named from the alarms prefix and its
 * UniqueId.
 */
namespace Galdelin.Domain.Events.AlarmDesk;

public class AlarmActivatedEvent : BaseEvent
{
    public AlarmActivatedEvent()
    {
    }

    public Guid UniqueId { get; set; }

    public override string StreamId => $"{nameof(DomainConstants.StreamEventCategory.alarms).ToLower()}-{UniqueId}";
    public override string EventCategory => nameof(DomainConstants.StreamEventCategory.alarms);
}
