/*
 * Extends the MAUI entry handler on Android so the native edit text shows the soft keyboard on
 * gaining focus and hides it on losing focus.
 */
using AndroidX.AppCompat.Widget;
using Android.Views.InputMethods;
using Android.App;
using Android.Content;
using Android.Views;

namespace Galdelin.NewProofing.Platforms.Android.Handlers
{
    public class EntryHandler : Microsoft.Maui.Handlers.EntryHandler
    {
        protected override void ConnectHandler(AppCompatEditText platformView)
        {
            // Focus subscription follows the base setup and is undone in DisconnectHandler, so the
            // native view stops calling this handler once it is disconnected.
            base.ConnectHandler(platformView);

            // Perform any control setup here
            PlatformView.FocusChange += PlatformView_FocusChange;

        }

      

        protected override void DisconnectHandler(AppCompatEditText platformView)
        {
            base.DisconnectHandler(platformView);

            // Perform any un-setup here
            PlatformView.FocusChange -= PlatformView_FocusChange;

        }

        private void PlatformView_FocusChange(object? sender, global::Android.Views.View.FocusChangeEventArgs args)
        {
            if (args.HasFocus)
            {
                InputMethodManager imm = (InputMethodManager)global::Android.App.Application.Context.GetSystemService(Context.InputMethodService);
                // Forced keeps the keyboard up until it is hidden explicitly, which the else
                // branch does when focus leaves.
                imm.ShowSoftInput(PlatformView, ShowFlags.Forced);
            }
            else
            {
                InputMethodManager imm = (InputMethodManager)global::Android.App.Application.Context.GetSystemService(Context.InputMethodService);
                // Hiding needs the view's window token to identify which window's input to close.
                imm.HideSoftInputFromWindow(PlatformView.WindowToken, HideSoftInputFlags.None);
            }
        }
    }
}
