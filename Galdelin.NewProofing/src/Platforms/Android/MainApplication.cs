/*
 * Android application class that builds the MAUI app by calling MauiProgram.CreateMauiApp when the
 * platform asks for it.
 */
using Android.App;
using Android.Runtime;
using AndroidX.Core.Content;
using Microsoft.Maui.ApplicationModel;


namespace Galdelin.NewProofing;

[Application]
public class MainApplication : MauiApplication
{
    public MainApplication(IntPtr handle, JniHandleOwnership ownership)
        : base(handle, ownership)
    {

    }

    protected override MauiApp CreateMauiApp() => MauiProgram.CreateMauiApp();

}
