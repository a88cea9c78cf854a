/*
 * Carries one snapshot of device indicators such as voltages, GPS data, ignition and alarm state,
 * all held as unparsed strings with no conversion or validation.
 */
namespace Galdelin.NewProofing.Models
{
    public class DeviceIndicatorsModel
    {
        public string EventDate { get; set; }
        public string BatteryVoltage { get; set; }
        public string ExternalVoltage { get; set; }
        public string GpsPosition { get; set; }
        public string GPSSatellites { get; set; }
        public string Ignition { get; set; }
        public string Immobilizer { get; set; }
        public string PZSwitch { get; set; }
        public string Alarm { get; set; }
        public string DriverId { get; set; }
        public string EngineRunning { get; set; }
    }
}
