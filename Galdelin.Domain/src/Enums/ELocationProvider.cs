/*
 * Lists the geocoding providers, with NONE as the default.
 */
namespace Galdelin.Domain.Enums;

public enum ELocationProvider
{
    NONE,
    HERE,
    GOOGLE,
    OPENCAGE
}
