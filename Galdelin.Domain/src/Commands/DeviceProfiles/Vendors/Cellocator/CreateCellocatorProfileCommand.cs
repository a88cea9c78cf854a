/*
 * Extends CreateDeviceProfileCommand with Cellocator settings: driver authentication,
 * accelerometer-based ignition, CAN bus listening, report interval, environment, and an
 * input-to-output link between two pins with a trigger mode. UpdateCellocatorProfileCommand
 * carries the same fields.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Commands.DeviceProfiles.Vendors.Cellocator
{
    public class CreateCellocatorProfileCommand : CreateDeviceProfileCommand
    {
        public bool UseDriverAuthentication { get; set; }
        public bool UseAccelerometerForIgnition { get; set; }
        public bool EnableCanbusListening { get; set; }
        public int ReportIntervalInSeconds { get; set; }
        public EEnvironment Environment { get; set; }
        public bool EnableInputToOutput { get; set; }
        public long InputPinId { get; set; }
        public long OutputPinId { get; set; }
        public ETriggerMode TriggerMode { get; set; }

        public CreateCellocatorProfileCommand(string issuedBy) : base(issuedBy) 
        {
        }
    }
}
