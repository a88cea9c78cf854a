namespace Galdelin.Domain.Responses.Countries;

/// <summary>
/// Country lookup entry; both codes are kept so callers can match on either length.
/// </summary>
public class CountryResponse : BaseResponse
{
    public int Id { get; set; }

    /// <summary>
    ///     Land naam/omschrijving.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    ///     Landcode (2 tekens); zie ook lijst ISO 3166-1 en ISO 3166-2 en IANA ISO 3166
    /// </summary>
    public string Alpha2Code { get; set; }

    /// <summary>
    ///     Landcode (3 tekens); zie ook lijst ISO 3166-1 en ISO 3166-2 en IANA ISO 3166
    /// </summary>
    public string Alpha3Code { get; set; }
}
