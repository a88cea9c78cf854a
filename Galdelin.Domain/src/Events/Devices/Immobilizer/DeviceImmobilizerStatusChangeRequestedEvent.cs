/*
 * Records a requested change of a device's immobilizer state, with IsActivated as the target
 * state. It uses the monthly device stream keyed by UniqueId and the current UTC year and month.
 */
namespace Galdelin.Domain.Events.Devices.Immobilizer;

using Galdelin.Domain.Enums;

public class DeviceImmobilizerStatusChangeRequestedEvent : BaseEvent
{
    public override string StreamId =>
        $"devices-{UniqueId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => "devices";
    public Guid UniqueId { get; set; }
    public string SerialNumber { get; set; }
    public EDeviceType DeviceType { get; set; }
    public bool IsActivated { get; set; }
}
