/*
 * Manufacturer codes with explicit values, stored as a short.
 */
namespace Galdelin.Domain.Enums;

public enum EManufacturer : short
{
    Unknown = 0,
    Cellocator = 1,
    Teltonika = 2,
    Sylevex = 3,
    Maptrace = 4,
    CalAmp = 5,
    Lightbug = 6,
    SylevexV2 = 7,
    MobileRed = 8,
    Kubota = 9
}
