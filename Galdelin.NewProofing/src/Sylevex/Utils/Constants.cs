/*
 * Shared constants: a detection RSSI threshold in dBm and a fixed tag address.
 */
namespace Galdelin.NewProofing.Sylevex.Utils;

public class Constants
{

    public const int MAX_DETECTION_RSSI =  -35;// dBm
    public const string TAG_ADDRESS = "03:6A:CF:48:B4:B0";
}
