using Galdelin.Domain.Responses.Countries;

namespace Galdelin.Domain.Responses.Addresses;

/// <summary>
/// Id is nullable so an address not yet stored can be sent back without one.
/// </summary>
public class AddressResponse : BaseResponse
{
    public long? Id { get; set; }

    /// <summary>
    ///     Straatnaam.
    /// </summary>
    public string Street { get; set; }

    /// <summary>
    ///     Huisnummer.
    /// </summary>
    public string HouseNumber { get; set; }

    /// <summary>
    ///     Toevoeging.
    /// </summary>
    public string? Extension { get; set; }

    /// <summary>
    ///     Plaats.
    /// </summary>
    public string City { get; set; }

    /// <summary>
    ///     Provincie.
    /// </summary>
    public string State { get; set; }

    /// <summary>
    ///     Postcode.
    /// </summary>
    public string PostalCode { get; set; }

    public string? PhoneNumber { get; set; }
    public string? Email { get; set; }

    /// <summary>
    /// Country is a full CountryResponse, so each address carries its own name and codes.
    /// </summary>
    public CountryResponse Country { get; set; }
}
