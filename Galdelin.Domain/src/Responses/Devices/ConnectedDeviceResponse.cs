/*
 * Describes a device connected to something, with required serial number, optional name, BLE MAC
 * address, immobilizer state and device type.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Responses.Devices
{
    public class ConnectedDeviceResponse : SimplifiedResponse
    {
        public string? Name { get; set; }
        public bool? ImmobilizerOn { get; set; }
        public string SerialNumber { get; set; } = null!;
        public string? BLEMacAddress { get; set; }
        public EDeviceType Type { get; set; }
    }
}
