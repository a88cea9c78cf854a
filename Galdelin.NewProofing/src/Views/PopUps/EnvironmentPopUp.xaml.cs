/*
 * Asks for a password in a popup and closes with true only on a matching entry, or with false when
 * the cancel icon is tapped. The Next button and the entry's Completed event run the same check,
 * and a wrong entry leaves the popup open.
 */
using Galdelin.NewProofing.Controls;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.ViewModels;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Core.Platform;
using System.Security.Cryptography;
using System.Text;

namespace Galdelin.NewProofing.Views.PopUps
{
    public partial class EnvironmentPopUp : CommunityToolkit.Maui.Views.Popup
    {
        public EnvironmentPopUp()
        {
            // The view model is resolved before InitializeComponent, so the XAML bindings find
            // their context as soon as they are created.
            BindingContext = ServiceHelper.GetService<EnvironmentViewModel>();
            InitializeComponent();
            // entry_Password exists only after InitializeComponent has loaded the XAML, so this
            // call must follow it.
            entry_Password.HideKeyboardAsync();
        }
        private async void CancelIcon_Tapped(object sender, TappedEventArgs e)
        {
            await CloseAsync(false);
        }
        private async void ButtonNext_Clicked(object sender, EventArgs e)
        {
            await DonePassword();
        }
        
        private async Task DonePassword()
        {
            // The entry is trimmed and lower-cased, so case and surrounding spaces are ignored, and
            // its hash is compared with the stored one. An empty entry never matches and shows the
            // toast.
            if (Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(entry_Password.Text?.Trim().ToLower() ?? ""))) == AppConstants.Password_Dev)
            {
                // The true result tells whoever awaits the popup that the password matched.
                await CloseAsync(true);
            }
            else
            {
                var cancellationTokenSource = new CancellationTokenSource();
                // A mismatch only shows this toast, so the user can try again.
                var toast = Toast.Make("Invalid Password");
                await toast.Show(cancellationTokenSource.Token);
            }
        }
        private async void entry_Password_Completed(object sender, EventArgs e)
        {
            await DonePassword();
        }
    }
}
