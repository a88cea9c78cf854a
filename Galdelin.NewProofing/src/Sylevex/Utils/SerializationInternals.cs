/*
 * Bit-level reader and writer over a StreamInfo, whose Buffer holds the bytes and whose Index
 * counts the bits used so far. Integers are packed least significant bit first, filling each byte
 * from its low bit upward. Strings are hex text stored as whole bytes.
 */
using Galdelin.NewProofing.Sylevex.Model;
using static Galdelin.NewProofing.Sylevex.Utils.SerializationHelpers;

namespace Galdelin.NewProofing.Sylevex.Utils;

public class SerializationInternals
{
    /// <summary>
    /// Returns length bytes, starting at the byte that holds Index, as hex, then advances Index by
    /// length*8. A slice that runs past the end throws.
    /// </summary>
    public static string DeserializeString(StreamInfo stream, bool valid, byte length)
    {
        var value = ConvertByteArrayToHexString(stream.Buffer.ToArray().AsSpan().Slice(stream.Index / 8, length));
        stream.Index += length * 8;
        return value;
    }
    /// <summary>
    /// True only when valid is set and at least bits bits remain after Index.
    /// </summary>
    private static Boolean CheckParameters(StreamInfo stream, Boolean valid, Byte bits) => valid && !(stream.Buffer.Count * 8 - stream.Index < bits);

    /// <summary>
    /// With too few bits left it returns 0 and leaves Index unchanged. Example: for 12 bits at
    /// Index 4 over bytes 0xC?, 0xAB, it takes 0xC from the high nibble, then byte 1 shifted left
    /// by 4 gives 0xAB0, for a result of 0xABC.
    /// </summary>
    public static Int32 DeserializeInt(StreamInfo stream, Boolean valid, Byte bits)
    {
        int result = 0, bitsToRead = bits;

        valid = CheckParameters(stream, valid, bits);

        if (valid == true)
        {
            while (bitsToRead > 0)
            {
                var index = (int)Math.Floor(stream.Index / (double)8);
                var offset = 8 - (stream.Index % 8);
                if (offset > bitsToRead)
                {
                 
                    var bits1 = (int)stream.Buffer[index] & 255 >> offset - bitsToRead;
                    result |= bits1 >> 8 - offset;
                    stream.Index += bitsToRead;
                    bitsToRead = 0;
                }
                else
                {
                    var bits1 = (int)stream.Buffer[index] << bits - bitsToRead;
                    result |= bits1 >> 8 - offset;
                    stream.Index += offset;
                    bitsToRead -= (byte)offset;
                }
            }
        }

        return result;
    }

    public static void SerializeString(StreamInfo stream, string value, byte length)
    {
#pragma warning disable    
        // Null is written as all zeros. Text shorter than length*2 hex digits is padded with '0',
        // and longer text is not cut, so it writes more than length bytes.
        foreach (var v in (value ?? string.Empty).PadRight(length * 2, '0').ConvertStringToByteArray())
            SerializeInt(stream, v, 8);
#pragma warning restore      
    }
    public static void SerializeInt(StreamInfo stream, UInt64 data, byte bits)
    {

        while (bits > 0)
        {
            var offset = 8 - (stream.Index % 8);
            var index = (int)Math.Floor(stream.Index / (double)8);

            // At a byte boundary a zero byte is inserted at the write position, so the OR below
            // has a slot to fill.
            if (offset == 8)
                stream.Buffer.Insert(index, (byte)0);

            UInt64 bitsToWrite;
            if (offset > bits)
            {
                bitsToWrite = data & 255ul >> 8 - bits;
                stream.Index += bits;

                bits = 0;
                data = 0ul;
            }
            else
            {
                bitsToWrite = data & 255ul >> 8 - offset;
                stream.Index += offset;
                data = data >> offset;

                bits -= (byte)offset;
            }

            // Moves the masked piece up to the first free bit. Writing 0xABC in 12 bits at Index 4
            // puts 0xC in the high nibble of byte 0, then 0xAB fills the next byte.
            var shiftTo = bitsToWrite << 8 - offset;
            stream.Buffer[index] |= (byte)shiftTo;


        }
    }
}
