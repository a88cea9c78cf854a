/*
 * Records activation of a Sylevex device under a profile. It embeds the activation request as
 * ActivationInfo and uses the monthly device stream keyed by UniqueId.
 */
namespace Galdelin.Domain.Events.Devices.Sylevex;

using Galdelin.Domain.Requests.Devices.Sylevex;

public class SylevexDeviceActivatedEvent : BaseEvent
{
    public override string StreamId =>
        $"devices-{UniqueId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => "devices";
    public Guid UniqueId { get; set; }
    public Guid ProfileId { get; set; }
    public ActivateSylevexSt2DeviceRequest ActivationInfo { get; set; }
}
