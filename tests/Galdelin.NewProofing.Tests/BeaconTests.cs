/*
 * Checks the beacon frame format, both directly through BeaconSerializer and through
 * BeaconHandler, which decodes a received frame together with its signal strength.
 */
using Galdelin.NewProofing.Sylevex.Handlers;
using Galdelin.NewProofing.Sylevex.Model;
using Galdelin.NewProofing.Sylevex.Service;
using Galdelin.NewProofing.Sylevex.Utils;

namespace Galdelin.NewProofing.Tests;

public class BeaconTests
{
    private static Beacon Tag() => new()
    {
        id = "A1B2C3D4E5F60708", voltage = 2950, temperature = -5, time = 3_012_345,
        passed_tests = true, activated = true, joined = true, antenna = ETag_antenna.TAG_ANTENNA_BAND_915,
        tag_message = true, hops = 3, message_integrity_code = "0A1B2C3D",
    };

    [Fact]
    public void A_serialized_beacon_reads_back_from_the_byte_after_the_leading_one()
    {
        var frame = BeaconSerializer.Serialize(new BeaconData { Beacon = Tag() }).ToArray();

        // A serialized frame is 21 bytes. Deserialize is given the frame from index 1, so the byte
        // in front is not part of the beacon fields, and every field of the sample tag must come
        // back.
        Assert.Equal(21, frame.Length);
        Assert.Equivalent(Tag(), BeaconSerializer.Deserialize(frame.AsSpan(1)).Beacon, strict: true);
    }

    [Fact]
    public void A_received_frame_is_decoded_with_its_signal_strength_and_a_short_one_is_passed_over()
    {
        var handler = new BeaconHandler(new CryptoService());
        var frame = BeaconSerializer.Serialize(new BeaconData { Beacon = Tag() }).ToArray();

        var decoded = handler.DecodeBeaconInfo(new BeaconInfo { Data = frame, Rssi = -42 });

        Assert.Equivalent(Tag(), decoded.Beacon, strict: true);
        Assert.Equal(-42, decoded.RSSI);
        // A frame cut to 20 bytes is one byte short, and the handler returns null for it instead
        // of throwing.
        Assert.Null(handler.DecodeBeaconInfo(new BeaconInfo { Data = frame[..20], Rssi = -42 }));
    }
}
