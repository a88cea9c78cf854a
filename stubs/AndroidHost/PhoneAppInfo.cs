// Part of the phone's stand-in (not the app): what Android's package manager tells the app about
// itself, read from the app's assembly.
using System.Reflection;
using Microsoft.Maui.ApplicationModel;

namespace Galdelin.AndroidHost;

/// <summary>The installed app's name and version.</summary>
public sealed class PhoneAppInfo(Action<string> show) : IAppInfo
{
    private static readonly AssemblyName App = typeof(Galdelin.NewProofing.App).Assembly.GetName();

    public string PackageName => App.Name!;

    public string Name => App.Name!;

    public string VersionString => Version.ToString(3);

    public Version Version => App.Version!;

    public string BuildString => Version.Build.ToString();

    public void ShowSettingsUI() => show("[settings] the app's system settings");

    public AppTheme RequestedTheme => AppTheme.Light;

    public AppPackagingModel PackagingModel => AppPackagingModel.Packaged;

    public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;
}
