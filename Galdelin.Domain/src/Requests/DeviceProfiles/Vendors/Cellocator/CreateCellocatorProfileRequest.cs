/*
 * Extends the profile-creation request with Cellocator settings: driver authentication,
 * accelerometer-based ignition, CAN bus listening, report interval, environment, and an
 * input-to-output link between two pins with a trigger mode.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Requests.DeviceProfiles.Vendors.Cellocator;

public class CreateCellocatorProfileRequest : CreateDeviceProfileRequest
{
	public bool UseDriverAuthentication { get; set; }
	public bool UseAccelerometerForIgnition { get; set; }
	public bool EnableCanbusListening { get; set; }
	/// <summary>
	/// A whole number of seconds; both pin ids below are longs.
	/// </summary>
	public int ReportIntervalInSeconds { get; set; }
	public EEnvironment Environment { get; set; }
	public bool EnableInputToOutput { get; set; }
	public long InputPinId { get; set; }
	public long OutputPinId { get; set; }
	public ETriggerMode TriggerMode { get; set; }
}
