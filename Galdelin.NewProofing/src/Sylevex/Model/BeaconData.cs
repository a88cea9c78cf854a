namespace Galdelin.NewProofing.Sylevex.Model;

/// <summary>
/// A decoded beacon with the signal strength it was received at. Beacon starts as an empty
/// Beacon, so BeaconSerializer can fill it with a nested initializer.
/// </summary>
public class BeaconData
{
    public Beacon Beacon { get; set; } = new Beacon();

    /// <summary>
    /// Received signal strength in dBm (negative; closer tags are nearer 0).
    /// </summary>
    public int RSSI { get; set; }
}
