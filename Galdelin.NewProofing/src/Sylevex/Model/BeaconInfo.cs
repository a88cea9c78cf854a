namespace Galdelin.NewProofing.Sylevex.Model;

/// <summary>
/// What the radio reports for one received frame: its bytes as sent, the same 21-byte shape
/// BeaconSerializer.Serialize produces (a leading byte, then the 20-byte beacon), and the signal
/// strength.
/// </summary>
public class BeaconInfo
{
    public byte[] Data { get; set; }

    /// <summary>
    /// Received signal strength in dBm.
    /// </summary>
    public int Rssi { get; set; }
}
