/*
 * Checks a MAUI permission of any type T and requests it unless it is already granted. On iOS, if
 * the permission is already denied, it returns without asking again.
 */
using Microsoft.Maui.ApplicationModel;

namespace Galdelin.NewProofing.Sylevex.Utils;

public class PermissionsUtils
{
    public static async Task CheckAndRequestLocationPermission<T>() where T : Permissions.BasePermission, new()
    {
        var status = await Permissions.CheckStatusAsync<T>();
        if (status == PermissionStatus.Granted)
        {
            return;
        }

        if (status == PermissionStatus.Denied && DeviceInfo.Platform == DevicePlatform.iOS)
        {
            return;
        }

        Permissions.ShouldShowRationale<T>();
        await Permissions.RequestAsync<T>();
    }
}
