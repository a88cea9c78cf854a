/*
 * Carries parsed metadata from one device, with mileage and both the device-sent and received
 * timestamps, in that device's monthly stream.
 */
using Galdelin.Domain.Responses.Devices;
using Galdelin.Domain.Traits;

namespace Galdelin.Domain.Events.Devices;

public class DeviceMetadataParsedEvent : BaseEvent, IHasUniqueId, IAdminGlobalEvent, IHideFromSignalR
{
    public override string StreamId => $"devices-{UniqueId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => "devices";
    public Guid UniqueId { get; set; }
    public string? SerialNumber { get; set; }
    public Guid? ObjectId { get; set; }
    /// <summary>
    /// This starts empty, so an event built without metadata holds an empty list, not null.
    /// </summary>
    public IList<SimplifiedMetadataResponse> Metadata { get; set; } = new List<SimplifiedMetadataResponse>();
    public double? Mileage { get; set; }
    public DateTime? DeviceSentDate { get; set; }
    public DateTime? ReceivedDate { get; set; }
}
