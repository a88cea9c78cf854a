/*
 * Records a changed alarm delay, with its object, alarm type and new DelayedUntil time. It carries
 * the IAdminGlobalEvent trait and shares the delay's stream.
 */
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.AlarmDesk.Delay;

public class AlarmDelayUpdatedEvent : BaseEvent, IAdminGlobalEvent
{
    public AlarmDelayUpdatedEvent()
    {
    }
    
    public Guid UniqueId { get; set; }
    public Guid ObjectId { get; set; }
    public Guid AlarmTypeId { get; set; }
    public DateTime DelayedUntil { get; set; }
    public override string StreamId => $"alarms-delay-{UniqueId}";
    public override string EventCategory => "alarms-delay";
}
