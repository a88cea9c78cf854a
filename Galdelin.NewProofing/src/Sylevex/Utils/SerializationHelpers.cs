/*
 * Hex helpers for the serializers. They turn bytes into uppercase hex without dashes, for example
 * {0xAB, 0x01} into "AB01", and turn hex text back into bytes, two digits per byte.
 */
namespace Galdelin.NewProofing.Sylevex.Utils;

public static  class SerializationHelpers
{
    public static string ConvertByteArrayToHexString(byte[] ba)
    {
        string hex = BitConverter.ToString(ba);
        return hex.Replace("-", "");
    }
    public static string ConvertByteArrayToHexString(ReadOnlySpan<byte> ba) => ConvertByteArrayToHexString(ba.ToArray());

    /// <summary>
    /// An odd-length string throws on the final two-character Substring.
    /// </summary>
    public static byte[] ConvertStringToByteArray(this string hex) =>
        Enumerable.Range(0, hex.Length)
                  .Where(x => x % 2 == 0)
                  .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                  .ToArray();
}
