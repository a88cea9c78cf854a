/*
 * Lists the sources of a location fix, with None as the default of 0.
 */
namespace Galdelin.Domain.Data.Location;

public enum ELocationType
{
    None,
    Wifi,
    LpWan,
    TDOA,
    TowerLocation,
    GPS
}
