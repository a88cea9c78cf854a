// Stand-in for the Android Bluetooth radio and one Sylevex tag within reach of it. The app's
// non-Android build compiles this file in place of the Android BeaconService. It advertises
// nothing and scans nothing: it reads the frame the app would transmit, with the app's own
// BeaconSerializer, and answers as the tag would.
//
// Settings (environment variables, read on every Start):
//   SYLEVEX_TAG_SERIAL           the tag's id, 16 hex characters (default A1B2C3D4E5F60708)
//   SYLEVEX_TAG_NEVER_ACTIVATES  1 = the tag hears activation frames but never answers activated

using Galdelin.NewProofing.Sylevex.Interface;
using Galdelin.NewProofing.Sylevex.Model;
using Galdelin.NewProofing.Sylevex.Utils;

namespace Galdelin.NewProofing.Sylevex.Service;

/// <summary>
/// The radio is always on. Start hands the transmitted frame to the tag, and the tag's beacon
/// comes back to the callback on a background thread, shortly after and then once a second,
/// until Stop or the next Start. A frame carrying the tag's own id with activated set activates
/// the tag; it stays activated for the life of this service.
/// </summary>
public class BeaconService : IBeaconService
{
    private const string DefaultTagSerial = "A1B2C3D4E5F60708";
    private const int FrameHeaderLength = 1;
    private const int BeaconLength = 20;
    private static readonly TimeSpan FirstReplyDelay = TimeSpan.FromMilliseconds(300);
    private static readonly TimeSpan ReplyInterval = TimeSpan.FromSeconds(1);

    /// <summary>
    /// The tag touches the phone, so its signal is strong.
    /// </summary>
    private const int TagRssi = -30;

    private readonly object _lock = new object();
    private Timer _timer;
    private Action<BeaconInfo> _callBack;
    private byte[] _reply;
    private bool _tagActivated;
    private uint _tagActivationTime;

    public bool IsBlueToothEnabled => true;

    public void InitializeService()
    {
    }

    public void TurnOnBlueTooth()
    {
    }

    public void Start(ReadOnlySpan<byte> dataToTransmit, Action<BeaconInfo> callBack)
    {
        Stop();

        // A frame too short to hold a beacon is not heard by the tag, so nothing answers.
        if (dataToTransmit.Length < FrameHeaderLength + BeaconLength)
            return;

        var heard = BeaconSerializer.Deserialize(dataToTransmit.Slice(FrameHeaderLength, BeaconLength)).Beacon;
        var serial = TagSerial();

        lock (_lock)
        {
            if (heard.id == serial && heard.activated && !NeverActivates() && !_tagActivated)
            {
                _tagActivated = true;
                _tagActivationTime = heard.time;
            }

            _reply = TagBeacon(serial, heard).ToArray();
            _callBack = callBack;
            Timer timer = null;
            timer = new Timer(_ => Reply(timer), null, Timeout.Infinite, Timeout.Infinite);
            _timer = timer;
            timer.Change(FirstReplyDelay, Timeout.InfiniteTimeSpan);
        }
    }

    public void Stop()
    {
        lock (_lock)
        {
            _timer?.Dispose();
            _timer = null;
            _callBack = null;
            _reply = null;
        }
    }

    /// <summary>
    /// One reply, then the next is scheduled unless Stop or Start came in between (also from
    /// inside the callback).
    /// </summary>
    private void Reply(Timer timer)
    {
        Action<BeaconInfo> callBack;
        byte[] reply;
        lock (_lock)
        {
            if (_timer != timer)
                return;
            callBack = _callBack;
            reply = _reply;
        }

        try
        {
            callBack(new BeaconInfo { Data = reply.ToArray(), Rssi = TagRssi });
        }
        catch (Exception ex)
        {
            Console.Error.WriteLine($"BeaconService stand-in: the scan callback threw: {ex}");
        }

        lock (_lock)
        {
            if (_timer == timer)
                timer.Change(ReplyInterval, Timeout.InfiniteTimeSpan);
        }
    }

    /// <summary>
    /// The tag's answer to heard: its own id and readings, the time it was activated at (or, not
    /// activated, the time it last heard).
    /// </summary>
    private ReadOnlySpan<byte> TagBeacon(string serial, Beacon heard)
    {
        return BeaconSerializer.Serialize(new BeaconData
        {
            Beacon =
            {
                id = serial,
                voltage = 3000,
                temperature = 21,
                time = _tagActivated ? _tagActivationTime : heard.time,
                passed_tests = true,
                activated = _tagActivated,
                joined = _tagActivated,
                antenna = ETag_antenna.TAG_ANTENNA_BAND_868,
                tag_message = true
            }
        });
    }

    /// <summary>
    /// SYLEVEX_TAG_SERIAL in upper case, as the tag's id decodes; anything but 16 hex characters
    /// falls back to the default, with a warning.
    /// </summary>
    private static string TagSerial()
    {
        var serial = Environment.GetEnvironmentVariable("SYLEVEX_TAG_SERIAL");
        if (string.IsNullOrEmpty(serial))
            return DefaultTagSerial;

        serial = serial.ToUpperInvariant();
        if (serial.Length != 16 || !serial.All(Uri.IsHexDigit))
        {
            Console.Error.WriteLine($"BeaconService stand-in: SYLEVEX_TAG_SERIAL '{serial}' is not 16 hex characters; using {DefaultTagSerial}.");
            return DefaultTagSerial;
        }

        return serial;
    }

    private static bool NeverActivates() =>
        Environment.GetEnvironmentVariable("SYLEVEX_TAG_NEVER_ACTIVATES") == "1";
}
