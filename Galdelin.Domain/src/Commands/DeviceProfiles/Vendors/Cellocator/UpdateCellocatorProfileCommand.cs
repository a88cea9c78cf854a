/*
 * Adds the Cellocator settings to UpdateDeviceProfileCommand, so the update is keyed and routed by
 * the profile's UniqueId. Its fields match CreateCellocatorProfileCommand one for one, and a field
 * added to one class is not picked up by the other.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Commands.DeviceProfiles.Vendors.Cellocator
{
    public class UpdateCellocatorProfileCommand : UpdateDeviceProfileCommand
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

        public UpdateCellocatorProfileCommand(string issuedBy) : base(issuedBy) 
        {
        }
    }
}
