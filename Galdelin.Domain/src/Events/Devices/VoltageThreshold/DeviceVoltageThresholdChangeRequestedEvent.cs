/*
 * Records a requested voltage threshold change for a device, with an Identifier and the new
 * threshold. It uses the device stream suffixed with the current UTC year and month.
 */
namespace Galdelin.Domain.Events.Devices.VoltageThreshold;

using Galdelin.Domain.Enums;

public class DeviceVoltageThresholdChangeRequestedEvent : BaseEvent
{
    public override string StreamId =>
        $"devices-{UniqueId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => "devices";
    public Guid UniqueId { get; set; }
    public string SerialNumber { get; set; }
    public EDeviceType DeviceType { get; set; }
    public string Identifier { get; set; }
    /// <summary>
    /// A non-nullable decimal here, whereas the time-tracking command holds a double?, so mapping
    /// between them needs a conversion and a choice for null.
    /// </summary>
    public decimal VoltageThreshold  { get; set; }
}
