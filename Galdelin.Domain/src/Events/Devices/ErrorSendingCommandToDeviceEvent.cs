/*
 * Records that sending a command to a device failed. It carries the serial number, device type,
 * the payload that was sent, an error category and a description, and it carries the
 * IAdminGlobalEvent marker.
 */
namespace Galdelin.Domain.Events.Devices;

using Galdelin.Domain.Enums;
using Galdelin.Domain.Traits;

public class ErrorSendingCommandToDeviceEvent : BaseEvent, IAdminGlobalEvent
{
    public override string StreamId =>
        $"devices-{UniqueId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => "devices";
    public Guid UniqueId { get; set; }
    public string SerialNumber { get; set; }
    public EDeviceType DeviceType { get; set; }
    public string Payload { get; set; }
    /// <summary>
    /// Categorizes the failure with the ECommandSchedulerErrorTypes enum, while Description carries
    /// the free-text detail.
    /// </summary>
    public ECommandSchedulerErrorTypes ErrorType { get; set; }
    public string Description { get; set; }
}
