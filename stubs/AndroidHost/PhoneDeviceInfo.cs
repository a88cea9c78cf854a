// Part of the phone's stand-in (not the app): what Android tells the app about the phone it runs on.
using Microsoft.Maui.Devices;

namespace Galdelin.AndroidHost;

/// <summary>An Android phone, as the app reads it through <see cref="DeviceInfo"/>.</summary>
public sealed class PhoneDeviceInfo : IDeviceInfo
{
    public string Model => "Stand-in phone";

    public string Manufacturer => "Galdelin";

    public string Name => "Fitter's phone";

    public string VersionString => "14";

    public Version Version => new(14, 0);

    public DevicePlatform Platform => DevicePlatform.Android;

    public DeviceIdiom Idiom => DeviceIdiom.Phone;

    public DeviceType DeviceType => DeviceType.Physical;
}
