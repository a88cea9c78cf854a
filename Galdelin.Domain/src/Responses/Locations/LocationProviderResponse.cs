/*
 * Positional record naming a location type and its provider, compared by value.
 */
namespace Galdelin.Domain.Responses.Locations
{
    public record LocationProviderResponse(
        string LocationType,
        string Provider
    );
}
