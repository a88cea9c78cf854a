/*
 * Abstracts opening the app's settings and checking or requesting Bluetooth permission.
 */
namespace Galdelin.NewProofing.Interface;

public interface IAppSettings
{
    void OpenAppSettings();

    Task<PermissionStatus> CheckAndRequestBluetoothPermissions();
}
