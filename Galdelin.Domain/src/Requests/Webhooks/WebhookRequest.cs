/*
 * Device event pushed by webhook: event and GPS timestamps, serial, position and radius, battery,
 * temperature, ignition, mileage, gateway, altitude, heading, speed and motion.
 */
namespace Galdelin.Domain.Requests.Webhooks
{
    public class WebhookRequest
    {
        public DateTime EventTimestamp { get; set; }

        public DateTime? GpsLocationTimestamp { get; set; }

        public string DeviceSerial { get; set; }

        /// <summary>
        /// Gps is kept as raw text and is not parsed here.
        /// </summary>
        public string Gps { get; set; }
        public double? Radius { get; set; }

        public decimal? BatteryVoltage { get; set; }

        public decimal? Temperature { get; set; }

        public string PositionSource { get; set; }

        public bool? Ignition { get; set; }

        public decimal? Mileage { get; set; }

        public string Gateway { get; set; }
        public double? Altitude { get; set; }

        public decimal? Direction { get; set; }

        public decimal? Speed { get; set; }

        public bool? Motion { get; set; }
    }
}
