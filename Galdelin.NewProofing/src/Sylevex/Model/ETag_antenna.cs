/*
 * Antenna band choices for a tag, with fixed underlying values 0 and 1.
 */
namespace Galdelin.NewProofing.Sylevex.Model;

public enum ETag_antenna
{
    TAG_ANTENNA_BAND_868   = 0,
    TAG_ANTENNA_BAND_915   = 1,
}
