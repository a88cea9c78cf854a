/*
 * Carries one position fix with its provider, optional coordinates, accuracy values, altitude,
 * date and address.
 */
namespace Galdelin.Domain.Responses.Locations
{
    public class LocationResponse
    {
        public LocationProviderResponse LocationProvider { get; set; } = null!;
        /// <summary>
        /// Coordinates and accuracy values are nullable, so a fix without them reads null instead
        /// of zero.
        /// </summary>
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        public double? Accuracy { get; set; }
        public double? Altitude { get; set; }
        public double? AltitudeAccuracy { get; set; }
        public DateTime Date { get; set; }
        public string? ResolvedAddress { get; set; }
    }
}
