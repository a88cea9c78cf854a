/*
 * Has the same members as DeviceResponse, minus the linked object and the redeclared Status, so
 * Status here is the inherited one. Lists start empty, except Metadata, which is null unless set.
 */
using Galdelin.Domain.Responses.DeviceModules;
using Galdelin.Domain.Responses.DeviceProfiles;
using Galdelin.Domain.Responses.DeviceTypes;
using Galdelin.Domain.Responses.Locations;

namespace Galdelin.Domain.Responses.Devices;

public class DeviceResponseWithoutObject : SimplifiedDeviceResponse, IHasUniqueId
{
    public DeviceResponseWithoutObject()
    {
    }

    public bool IsOnLine { get; set; }
    public string ActivationCode { get; set; }
    /// <summary>
    /// Not the CRM address type of the Accounts namespace, which this file does not import.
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
    /// Hides the base DeviceType typed SimplifiedDeviceTypeResponse; reading through a base
    /// reference gets that separate property.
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
    /// Qualified because this file does not import Galdelin.Domain.Enums; vendor settings stay null
    /// when not supplied.
    /// </summary>
    public Domain.Enums.EEnvironment? Environment { get; set; }
    public bool? EnableInputToOutput { get; set; }
    public long? InputPinId { get; set; }
    public long? OutputPinId { get; set; }
    public Domain.Enums.ETriggerMode? TriggerMode { get; set; }

    public IList<DeviceIoMappingResponse> Mappings { get; set; } = new List<DeviceIoMappingResponse>();
}
