namespace Galdelin.NewProofing.Sylevex.Model;

/// <summary>
/// A bit cursor over a byte buffer for SerializationInternals. Index counts bits, not bytes.
/// Serializing grows the default list; deserializing reads a buffer that is set to an array, which
/// is read-only in size.
/// </summary>
public class StreamInfo
{
    public IList<byte> Buffer { get; set; } = new List<byte>();
    public int Index { get; set; }
}
