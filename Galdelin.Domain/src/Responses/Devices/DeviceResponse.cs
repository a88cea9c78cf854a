/*
 * Full device view that extends SimplifiedDeviceResponse with the linked object, location,
 * metrics, modules, current status, vendor settings and IO mappings. Lists start empty, except
 * Metadata, which is null unless set.
 */
using Galdelin.Domain.Responses.DeviceModules;
using Galdelin.Domain.Responses.DeviceProfiles;
using Galdelin.Domain.Responses.DeviceTypes;
using Galdelin.Domain.Responses.Locations;
using Galdelin.Domain.Responses.Objects;

namespace Galdelin.Domain.Responses.Devices;

public class DeviceResponse : SimplifiedDeviceResponse, IHasUniqueId
{
    public DeviceResponse()
    {
    }

    public ObjectResponse Object { get; set; }
    public bool IsOnLine { get; set; }
    /// <summary>
    /// Hides the inherited Status. Code reading through a SimplifiedDeviceResponse reference gets
    /// the base property, which holds a separate value.
    /// </summary>
    public string Status { get; set; }
    public string ActivationCode { get; set; }

    /// <summary>
    /// Not the CRM address type, because the Accounts namespace is neither imported nor enclosing
    /// here.
    /// </summary>
    public LocationResponse? Location { get; set; }
    public DateTime? InstallationDate { get; set; }

    //Metrics
    public string? LastBatteryValue { get; set; }
    public DateTime? LastReportedBatteryValueDate { get; set; }
    public int? LastReportedMileage { get; set; }
    public DateTime? LastReportedMileageDate { get; set; }
    public double? LastReportedSpeed { get; set; }
    public DateTime? LastReportedSpeedDate { get; set; }

    public IList<DeviceMetadataResponse> Metadata { get; set; }

    /// <summary>
    /// Hides the base DeviceType, which is typed SimplifiedDeviceTypeResponse; the two properties
    /// hold separate values.
    /// </summary>
    public DeviceTypeResponse? DeviceType { get; set; }

    public IList<DeviceModuleResponse> DeviceModules { get; set; } = new List<DeviceModuleResponse>();
    public IList<DeviceStatusResponse> DeviceCurrentStatus { get; set; } = new List<DeviceStatusResponse>();

    //Vendor Specific
    public bool? UseDriverAuthentication { get; set; }
    public bool? UseAccelerometerForIgnition { get; set; }
    public bool? EnableCanbusListening { get; set; }
    public int? ReportIntervalInSeconds { get; set; }
    /// <summary>
    /// Fully qualified because this file does not import Galdelin.Domain.Enums. These are nullable
    /// versions of the CellocatorProfileResponse settings.
    /// </summary>
    public Domain.Enums.EEnvironment? Environment { get; set; }
    public bool? EnableInputToOutput { get; set; }
    public long? InputPinId { get; set; }
    public long? OutputPinId { get; set; }
    public Domain.Enums.ETriggerMode? TriggerMode { get; set; }

    public IList<DeviceIoMappingResponse> Mappings { get; set; } = new List<DeviceIoMappingResponse>();
}
