/*
 * Returns a forward geocode result: the resolved address text, its structured parts and the
 * coordinates found. AddressInfo splits the address into country, state, city, street, postal code
 * and house number. CoordinatesInfo is a positional record, so it compares by value.
 */
namespace Galdelin.Domain.Responses.Geocode
{
    public class AddressGeocodeResponse
    {
        public string ResolvedAddress { get; set; }
        public AddressInfo Address { get; set; }
        public CoordinatesInfo ResolvedLocation { get; set; }
    }

    /// <summary>
    /// All parts are plain strings with no initializers, so any part not returned stays null.
    /// </summary>
    public class AddressInfo
    {
        public string Label { get; set; }
        public string CountryCode { get; set; }
        public string StateCode { get; set; }
        public string State { get; set; }
        public string City { get; set; }
        public string Street { get; set; }
        public string PostalCode { get; set; }
        public string HouseNumber { get; set; }
    }

    /// <summary>
    /// Latitude and longitude are nullable, so a missing coordinate reads as null rather than zero.
    /// </summary>
    public record CoordinatesInfo
    (
        double? Lat,
        double? Long
    );
}
