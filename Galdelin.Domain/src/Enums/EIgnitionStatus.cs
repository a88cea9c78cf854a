/*
 * Ignition states, with Unknown set to -1, so the default of 0 is Off.
 */
namespace Galdelin.Domain.Enums
{
    public enum EIgnitionStatus
    {
        Unknown = -1,
        Off,
        On
    }
}
