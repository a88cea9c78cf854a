/*
 * Returns a reverse geocode result: optional address and country, the provider used and when it
 * resolved.
 */
using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Responses.Geocode
{
    public class ReverseGeocodeResponse
    {
        public string? ResolvedAddress { get; set; }
        public string? Country { get; set; }
        public ELocationProvider? LocationProvider { get; set; }
        /// <summary>
        /// Non-nullable, so it reads DateTime.MinValue if never set.
        /// </summary>
        public DateTime GeocodeResolvedDate { get; set; }
    }
}
