/*
 * Records an object reported stolen, linking the alarm and device involved, the device serial
 * number and a HasScm flag.
 */
namespace Galdelin.Domain.Events.Objects;
public class ObjectReportedStolenEvent : BaseEvent
{
    public ObjectReportedStolenEvent()
    {
    }

    public Guid UniqueId { get; set; }
    public Guid AlarmId { get; set; }
    public Guid DeviceId { get; set; }
    public string? SerialNumber { get; set; }
    public bool HasScm { get; set; }

    public override string StreamId =>  $"{EventCategories.Objects}-{UniqueId}";
    public override string EventCategory => EventCategories.Objects;
}
