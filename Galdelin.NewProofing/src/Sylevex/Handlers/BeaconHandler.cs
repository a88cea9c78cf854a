using Galdelin.NewProofing.Sylevex.Interface;
using Galdelin.NewProofing.Sylevex.Model;
using Galdelin.NewProofing.Sylevex.Utils;
using Microsoft.Maui.Devices;

namespace Galdelin.NewProofing.Sylevex.Handlers;

/// <summary>
/// The app's side of the tag protocol: builds the frames the phone transmits and decodes the
/// frames the radio receives, both through BeaconSerializer. The beacon time is whole minutes
/// since 2020-01-01 UTC, which fits its 24 bits until 2051.
/// </summary>
public class BeaconHandler
{
    /// <summary>
    /// Start of the beacon time count.
    /// </summary>
    private static readonly DateTime ActivationTimeEpoch = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    /// <summary>
    /// The time field is 24 bits wide.
    /// </summary>
    private const uint ActivationTimeMask = 0xFFFFFF;

    /// <summary>
    /// Serialize puts one byte ahead of the 20 beacon bytes.
    /// </summary>
    private const int FrameHeaderLength = 1;
    private const int BeaconLength = 20;

    /// <summary>
    /// For the message integrity code. The app holds no key, so frames are sent with the code
    /// they carry and received codes are not checked.
    /// </summary>
    private readonly ICryptoService _cryptoService;

    public BeaconHandler(ICryptoService cryptoService)
    {
        _cryptoService = cryptoService;
    }

    /// <summary>
    /// A short buzz when a tag answers. Where the device cannot vibrate (or the platform has no
    /// vibration at all) nothing happens.
    /// </summary>
    public void Vibrate()
    {
        try
        {
            Vibration.Default.Vibrate();
        }
        catch (Exception)
        {
            // Vibration is a courtesy; a missing or refused vibrator must not stop a scan.
        }
    }

    /// <summary>
    /// The beacon time for utcNow: whole minutes since 2020-01-01 UTC, kept to 24 bits.
    /// GetDateTimeBasedOnActivationTime turns it back into a date.
    /// </summary>
    public uint GetCurrentActivationTime(DateTime utcNow)
    {
        var minutes = (utcNow - ActivationTimeEpoch).TotalMinutes;
        if (minutes <= 0)
            return 0;

        return (uint)minutes & ActivationTimeMask;
    }

    /// <summary>
    /// The UTC date a beacon time stands for, to the minute.
    /// </summary>
    public DateTime GetDateTimeBasedOnActivationTime(uint time)
    {
        return ActivationTimeEpoch.AddMinutes(time & ActivationTimeMask);
    }

    /// <summary>
    /// The frame the phone sends to find a tag: the given id and the current time, every flag off.
    /// </summary>
    public ReadOnlySpan<byte> GenerateBeaconData(string id, DateTime utcNow)
    {
        return GenerateBeaconData(new BeaconData
        {
            Beacon =
            {
                id = id,
                time = GetCurrentActivationTime(utcNow)
            }
        });
    }

    /// <summary>
    /// The frame for data, as BeaconSerializer writes it: 21 bytes, the leading byte first.
    /// </summary>
    public ReadOnlySpan<byte> GenerateBeaconData(BeaconData data)
    {
        return BeaconSerializer.Serialize(data);
    }

    /// <summary>
    /// Decodes a received frame. Returns null when the frame is too short to be a beacon, so
    /// other devices' frames can be passed over.
    /// </summary>
    public BeaconData DecodeBeaconInfo(BeaconInfo beaconInfo)
    {
        if (beaconInfo?.Data == null || beaconInfo.Data.Length < FrameHeaderLength + BeaconLength)
            return null;

        var beaconData = BeaconSerializer.Deserialize(beaconInfo.Data.AsSpan(FrameHeaderLength, BeaconLength));
        beaconData.RSSI = beaconInfo.Rssi;
        return beaconData;
    }

    /// <summary>
    /// A new BeaconData holding a copy of tagInfo (the fields TagActivationService.SetTagInfo
    /// keeps), so the caller can change the copy's time and flags for the frame it sends without
    /// changing tagInfo. tag_message stays off: the frame is the phone's, not the tag's.
    /// </summary>
    public BeaconData GetBeaconFromExistingEvent(Beacon tagInfo)
    {
        ArgumentNullException.ThrowIfNull(tagInfo);

        return new BeaconData
        {
            Beacon =
            {
                id = tagInfo.id,
                version = tagInfo.version,
                voltage = tagInfo.voltage,
                temperature = tagInfo.temperature,
                time = tagInfo.time,
                broadcast = tagInfo.broadcast,
                passed_tests = tagInfo.passed_tests,
                activated = tagInfo.activated,
                can_be_deactivated = tagInfo.can_be_deactivated,
                joined = tagInfo.joined,
                antenna = tagInfo.antenna,
                hops = tagInfo.hops,
                message_integrity_code = tagInfo.message_integrity_code
            }
        };
    }
}
