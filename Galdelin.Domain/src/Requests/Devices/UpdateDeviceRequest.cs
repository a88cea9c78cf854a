/*
 * Input for updating a device. It covers identity and assignment (name, serial, type, object,
 * profile, SIM card), last reported state (online flag, battery, status, mileage, location) and
 * behaviour settings such as report interval, ignition source, CAN listening, input-to-output
 * linking and IO mappings. All members except IsOnLine and UniqueId are nullable, and UniqueId
 * names the target.
 */
using Galdelin.Domain.Data.Location;
using Galdelin.Domain.Enums;
using Galdelin.Domain.Requests.DeviceProfiles;
using Galdelin.Domain.Requests.Id;
using Galdelin.Domain.Requests.Objects;

using System.Text.Json.Serialization;

namespace Galdelin.Domain.Requests.Devices;

public class UpdateDeviceRequest : BaseUpdateRequest, IHasUniqueId
{
    public string? Name { get; set; } = default!;
    public string? SerialNumber { get; set; } = default!;
    public Guid? DeviceTypeId { get; set; }
    public Guid? ObjectId { get; set; }
    /// <summary>
    /// Not nullable, so an update that omits it carries false.
    /// </summary>
    public bool IsOnLine { get; set; } = default!;
    public string? LastBatteryValue { get; set; }
    /// <summary>
    /// Serialized as the enum member name instead of its number.
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public EDeviceStatus? Status { get; set; }
    public int? LastReportedMileage { get; set; }
    public DateTime? LastUpdated { get; set; }
    public LocationInfo? LocationInfo { get; set; }
    public string? ActivationCode { get; set; }
    public Guid? DeviceProfileId { get; set; }
    public bool? UseDriverAuthentication { get; set; }
    public bool? UseAccelerometerForIgnition { get; set; }
    public bool? EnableCanbusListening { get; set; }
    public int? ReportIntervalInSeconds { get; set; }
    public EEnvironment? Environment { get; set; }
    public bool? EnableInputToOutput { get; set; }
    public long? InputPinId { get; set; }
    public long? OutputPinId { get; set; }
    public ETriggerMode? TriggerMode { get; set; }
    public IList<DeviceIoMappingRequest>? Mappings { get; set; }
    public Guid? SimCardId { get; set; }
    public Guid UniqueId { get; set; }
}
