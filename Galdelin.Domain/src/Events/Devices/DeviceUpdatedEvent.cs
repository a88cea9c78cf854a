/*
 * Snapshot of a device's state after an update, covering identity, links to object, profile and
 * SIM card, last battery, mileage and speed readings with their dates, location, metadata and
 * current statuses. It goes to the monthly device stream and carries the IHideFromSignalR marker.
 */
namespace Galdelin.Domain.Events.Devices;

using Galdelin.Domain.Responses.Devices;
using Galdelin.Domain.Responses.Locations;
using Galdelin.Domain.Traits;

public class DeviceUpdatedEvent : BaseEvent, IHasUniqueId, IHideFromSignalR
{
    /// <summary>
    /// Evaluated on read, giving "devices-", then the hyphenated UniqueId, then the current UTC
    /// year and two-digit month. Snapshots taken in different months therefore land in different
    /// streams.
    /// </summary>
    public override string StreamId =>
        $"devices-{UniqueId}-{DateTime.UtcNow:yyyyMM}";
    public override string EventCategory => "devices";
    public string Name { get; set; }
    public Guid UniqueId { get; set; }
    public string SerialNumber { get; set; }
    public long DeviceTypeId { get; set; }
    public long? ObjectId { get; set; }
    public bool IsOnLine { get; set; }

    /// <summary>
    /// Each last-reported reading is paired with a nullable date field, so a value and the time it
    /// was reported travel together; null dates mean nothing has been reported.
    /// </summary>
    public string LastBatteryValue { get; set; }
    public DateTime? LastReportedBatteryValueDate { get; set; }

    public int? LastReportedMileage { get; set; }
    public DateTime? LastReportedMileageDate { get; set; }

    public double? LastReportedSpeed { get; set; }
    public DateTime? LastReportedSpeedDate { get; set; }

    public DateTime? InstallationDate { get; set; }
    public string Status { get; set; }
    public string ActivationCode { get; set; }
    public bool? IgnitionOn { get; set; }
    public bool? ImmobilizerOn { get; set; }
    public LocationResponse Location { get; set; }
    public IList<DeviceMetadataResponse> Metadata { get; set; }
    public Guid? DeviceProfileId { get; set; }
    public Guid? SimCardId { get; set; }
    /// <summary>
    /// Starts as an empty list, so this property is not null unlike Metadata unless a caller
    /// assigns null.
    /// </summary>
    public IList<DeviceStatusResponse> DeviceCurrentStatus { get; set; } = new List<DeviceStatusResponse>();
}
