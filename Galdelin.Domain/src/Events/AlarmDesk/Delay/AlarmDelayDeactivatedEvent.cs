/*
 * Records that an alarm delay was deactivated, in the literal "alarms-delay-{UniqueId}" stream.
 */
namespace Galdelin.Domain.Events.AlarmDesk.Delay;

public class AlarmDelayDeactivatedEvent : BaseEvent
{
    public AlarmDelayDeactivatedEvent()
    {
    }

    public Guid UniqueId { get; set; }
    public override string StreamId => $"alarms-delay-{UniqueId}";
    public override string EventCategory => "alarms-delay";
}
