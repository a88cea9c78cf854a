/*
 * Adds the same Cellocator settings as the create variant to the abstract update request, so it
 * carries the target UniqueId and mappings too.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Requests.DeviceProfiles.Vendors.Cellocator;

public class UpdateCellocatorProfileRequest : UpdateDeviceProfileRequest
{
	public bool UseDriverAuthentication { get; set; }
	public bool UseAccelerometerForIgnition { get; set; }
	public bool EnableCanbusListening { get; set; }
	/// <summary>
	/// A whole number of seconds, as in the create variant.
	/// </summary>
	public int ReportIntervalInSeconds { get; set; }
	public EEnvironment Environment { get; set; }
	public bool EnableInputToOutput { get; set; }
	public long InputPinId { get; set; }
	public long OutputPinId { get; set; }
	public ETriggerMode TriggerMode { get; set; }
}
