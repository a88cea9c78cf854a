 /*
  * Immutable record of a location type and a provider name, compared by value.
  */
 using Galdelin.Domain.Enums;

namespace Galdelin.Domain.Data.Location
{
    public record LocationProvider(ELocationType LocationType, string Provider);
}
