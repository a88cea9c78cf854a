/*
 * Records a new alarm delay for an object and alarm type that lasts until DelayedUntil. It carries
 * the IAdminGlobalEvent trait and uses the "alarms-delay-{UniqueId}" stream.
 */
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.AlarmDesk.Delay;

public class AlarmDelayCreatedEvent : BaseEvent, IAdminGlobalEvent
{
    public AlarmDelayCreatedEvent()
    {
    }

    public Guid UniqueId { get; set; }
    public Guid ObjectId { get; set; }
    public Guid AlarmTypeId { get; set; }
    public DateTime DelayedUntil { get; set; }
    public override string StreamId => $"alarms-delay-{UniqueId}";
    public override string EventCategory => "alarms-delay";
}
