using Galdelin.NewProofing.Interface;
using Microsoft.Maui.ApplicationModel;

namespace Galdelin.NewProofing.Sylevex.Service;

/// <summary>
/// Bluetooth permission and the app's settings page, through MAUI Essentials. Where the platform
/// cannot ask (no permission support, or no settings page to open) the answer is a refusal:
/// Denied, or nothing opens.
/// </summary>
public class AppSettings : IAppSettings
{
    public void OpenAppSettings()
    {
        try
        {
            AppInfo.Current.ShowSettingsUI();
        }
        catch (Exception)
        {
            // No settings page on this platform; the caller stays where it is.
        }
    }

    /// <summary>
    /// Asks only when not already granted. Any failure to ask counts as Denied.
    /// </summary>
    public async Task<PermissionStatus> CheckAndRequestBluetoothPermissions()
    {
        try
        {
            var status = await Permissions.CheckStatusAsync<Permissions.Bluetooth>();
            if (status == PermissionStatus.Granted)
                return status;

            return await Permissions.RequestAsync<Permissions.Bluetooth>();
        }
        catch (Exception)
        {
            return PermissionStatus.Denied;
        }
    }
}
