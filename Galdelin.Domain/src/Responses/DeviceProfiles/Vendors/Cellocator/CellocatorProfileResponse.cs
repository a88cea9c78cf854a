/*
 * Adds Cellocator settings to the base profile. Every setting is non-nullable, so absent values
 * read as false, 0 or the enum default. InputPinId and OutputPinId use the same long type as the
 * pin responses' Id.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Responses.DeviceProfiles.Vendors.Cellocator;

public class CellocatorProfileResponse : BaseDeviceProfileResponse
{
    public CellocatorProfileResponse()
    {
    }

    public bool UseDriverAuthentication { get; set; }
    public bool UseAccelerometerForIgnition { get; set; }
    public bool EnableCanbusListening { get; set; }
    public int ReportIntervalInSeconds { get; set; }
    public EEnvironment Environment { get; set; }
    public bool EnableInputToOutput { get; set; }
    public long InputPinId { get; set; }
    public long OutputPinId { get; set; }
    public ETriggerMode TriggerMode { get; set; }
}
