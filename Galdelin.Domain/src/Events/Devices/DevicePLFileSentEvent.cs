/*
 * Records a file sent to one device, with its URL and the data split into byte blocks.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Events.Devices;

public class DevicePLFileSentEvent : BaseEvent
{
    public override string StreamId => $"devices-{UniqueId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => "devices";
    public Guid UniqueId { get; set; }
    public string? SerialNumber { get; set; }
    public string? FileUrl { get; set; }
    /// <summary>
    /// This maps a uint key to a byte list and starts as an empty dictionary, never null unless a
    /// setter assigns null.
    /// </summary>
    public IDictionary<uint, List<byte>> Blocks { get; set; } = new Dictionary<uint, List<byte>>();
    public EDeviceType DeviceType { get; set; }
}
