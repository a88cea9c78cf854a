/*
 * Records that an alarm delay was activated, in a stream named from the literal "alarms-delay"
 * prefix and UniqueId.
 */
namespace Galdelin.Domain.Events.AlarmDesk.Delay;

public class AlarmDelayActivatedEvent : BaseEvent
{
    public AlarmDelayActivatedEvent()
    {
    }

    public Guid UniqueId { get; set; }
    public override string StreamId => $"alarms-delay-{UniqueId}";
    public override string EventCategory => "alarms-delay";
}
