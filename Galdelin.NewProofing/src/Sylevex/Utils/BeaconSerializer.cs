/*
 * Converts beacon records to and from a packed bit layout. Fields of fixed width are walked in
 * order through SerializationInternals, which moves a bit index kept in one StreamInfo per call.
 */
using Galdelin.NewProofing.Sylevex.Model;

namespace Galdelin.NewProofing.Sylevex.Utils;

public class BeaconSerializer
{

    /// <summary>
    /// Reads from bit 0 in this order: an 8-byte id, integers of 4, 12, 8 and 24 bits, eight 1-bit
    /// fields, an 8-bit hop count and a 4-byte code. That is 64+4+12+8+24+8+8 = 128 bits before the
    /// code, so the code starts at byte 16 and the record spans 20 bytes. The sbyte cast wraps the
    /// 8-bit temperature, so 200 becomes -56, and the antenna value is only ever 0 or 1.
    /// </summary>
    public static BeaconData Deserialize(ReadOnlySpan<byte> data)
    {
        var s = new StreamInfo { Buffer = data.ToArray() };

        return new BeaconData
        {
            Beacon = {
                id = SerializationInternals.DeserializeString(s, true, 8),
    version = (byte)SerializationInternals.DeserializeInt(s, true, 4),
    voltage = (ushort)SerializationInternals.DeserializeInt(s, true, 12),
    temperature = (sbyte)SerializationInternals.DeserializeInt(s, true, 8),
    time = (uint)SerializationInternals.DeserializeInt(s, true, 24),
    broadcast = SerializationInternals.DeserializeInt(s, true, 1) != 0,
    passed_tests = SerializationInternals.DeserializeInt(s, true, 1) != 0,
    activated = SerializationInternals.DeserializeInt(s, true, 1) != 0,
    can_be_deactivated = SerializationInternals.DeserializeInt(s, true, 1) != 0,
    joined = SerializationInternals.DeserializeInt(s, true, 1) != 0,
    antenna = (ETag_antenna)SerializationInternals.DeserializeInt(s, true, 1),
    tag_message = SerializationInternals.DeserializeInt(s, true, 1) != 0,
    padding = (byte)SerializationInternals.DeserializeInt(s, true, 1),
    hops = (byte)SerializationInternals.DeserializeInt(s, true, 8),

    message_integrity_code = SerializationInternals.DeserializeString(s, true, 4)
            }
        };
    }

    /// <summary>
    /// The output begins with a zero byte ahead of the id, and the version field is written as 0.
    /// The remaining fields follow the Deserialize order and widths.
    /// </summary>
    public static ReadOnlySpan<byte> Serialize(BeaconData data)
    {
        var s = new StreamInfo();
        SerializationInternals.SerializeInt(s, 0, 8);
        SerializationInternals.SerializeString(s, data.Beacon.id, 8);
        SerializationInternals.SerializeInt(s, 0, 4);
        SerializationInternals.SerializeInt(s, data.Beacon.voltage, 12);
        // The ulong cast sign-extends a negative temperature, but SerializeInt keeps only the low
        // 8 bits, so -56 is stored as 0xC8.
        SerializationInternals.SerializeInt(s, (ulong)data.Beacon.temperature, 8);
        SerializationInternals.SerializeInt(s, data.Beacon.time, 24);
        SerializationInternals.SerializeInt(s, Convert.ToByte(data.Beacon.broadcast), 1);
        SerializationInternals.SerializeInt(s, Convert.ToByte(data.Beacon.passed_tests), 1);
        SerializationInternals.SerializeInt(s, Convert.ToByte(data.Beacon.activated), 1);
        SerializationInternals.SerializeInt(s, Convert.ToByte(data.Beacon.can_be_deactivated), 1);
        SerializationInternals.SerializeInt(s, Convert.ToByte(data.Beacon.joined), 1);
        SerializationInternals.SerializeInt(s, (ulong)data.Beacon.antenna, 1);
        SerializationInternals.SerializeInt(s, Convert.ToByte(data.Beacon.tag_message), 1);
        SerializationInternals.SerializeInt(s, data.Beacon.padding, 1);
        SerializationInternals.SerializeInt(s, data.Beacon.hops, 8);
        SerializationInternals.SerializeString(s, data.Beacon.message_integrity_code, 4);
        return s.Buffer.ToArray();
    }
}
