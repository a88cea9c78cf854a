/*
 * Main Android activity and app launcher. On creation it stores itself in a static property and
 * makes the window pan for the soft keyboard. It gives itself to MSAL as the parent window, then
 * asks for whichever Bluetooth runtime permissions are still missing, with the set chosen by API
 * level. Activity results are passed on to MSAL so a sign-in started here can finish. The
 * ConfigurationChanges flags make Android deliver rotation, size, density and UI-mode changes to
 * this activity instead of recreating it.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using Galdelin.NewProofing.MSALClient;
using Android.App;
using Android.Content.PM;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Microsoft.Identity.Client;
using static Android.Provider.ContactsContract;
using static AndroidX.Lifecycle.Lifecycle;
using Permission = Android.Content.PM.Permission;

namespace Galdelin.NewProofing;

[Activity(Theme = "@style/Maui.SplashTheme", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize | ConfigChanges.Density)]
public class MainActivity : MauiAppCompatActivity
{
    /// <summary>
    /// Set in OnCreate, so it is null until the first activity has been created, and a later
    /// creation replaces it.
    /// </summary>
    public static MainActivity Instance { get; private set; }

    protected override void OnCreate(Android.OS.Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        Instance = this;

        // AdjustPan shifts the window so the focused field stays visible above the keyboard,
        // instead of resizing the layout.
        Window.SetSoftInputMode(Android.Views.SoftInput.AdjustPan);
        //Must do or MSAL will not work for Android
        PlatformConfig.Instance.ParentWindow = this;


        // Above API 30 Bluetooth access is split into separate runtime permissions (advertise,
        // scan, connect), each checked on its own and requested together with request code 102.
        var bluetoothPermissions = new List<string>();
        if ((int)Android.OS.Build.VERSION.SdkInt > 30 &&
                ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.BluetoothAdvertise) !=
                Permission.Granted)
        {
            bluetoothPermissions.Add(Android.Manifest.Permission.BluetoothAdvertise);

        }

        if ((int)Android.OS.Build.VERSION.SdkInt > 30 &&
            ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.BluetoothScan) !=
            Permission.Granted)
        {
            bluetoothPermissions.Add(Android.Manifest.Permission.BluetoothScan);

        }

        if ((int)Android.OS.Build.VERSION.SdkInt > 30 &&
            ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.BluetoothConnect) !=
            Permission.Granted)
        {
            bluetoothPermissions.Add(Android.Manifest.Permission.BluetoothConnect);
        }

        // A request is made only when at least one permission is missing, so no dialog appears
        // once all are granted.
        if (bluetoothPermissions.Count > 0)
        {
            ActivityCompat.RequestPermissions(Microsoft.Maui.ApplicationModel.Platform.CurrentActivity,
                bluetoothPermissions.ToArray(), 102);
        }

        // At API 30 and below only the legacy Bluetooth permission is checked, and it is requested
        // alone with the same code 102.
        if ((int)Android.OS.Build.VERSION.SdkInt <= 30 &&
          ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.Bluetooth) !=
          Permission.Granted)
        {
            ActivityCompat.RequestPermissions(Microsoft.Maui.ApplicationModel.Platform.CurrentActivity,
                new string[] { Android.Manifest.Permission.Bluetooth }, 102);
        }
    }

    protected override void OnActivityResult(int requestCode, Result resultCode, Android.Content.Intent? data)
    {
        base.OnActivityResult(requestCode, resultCode, data);
        // Passes the request code, result and intent to MSAL so an interactive token request
        // waiting on this activity can complete.
        Microsoft.Identity.Client.AuthenticationContinuationHelper.SetAuthenticationContinuationEventArgs(requestCode, resultCode, data);
    }

}
