/*
 * Shows the success message after a device operation, and closes when the given view model raises
 * OnClose. The heading text is picked from the operation type.
 */
using Galdelin.NewProofing.ViewModels;
using Galdelin.NewProofing.Enums;

namespace Galdelin.NewProofing.Views.PopUps
{
    public partial class SuccessPopUp : CommunityToolkit.Maui.Views.Popup
    {
        public SuccessPopUp(FinishInstallationDeviceViewModel viewModel, InstallationType iType)
        {
            InitializeComponent();
            // The bool the view model raises becomes the popup's result for its caller.
            viewModel.OnClose += async (bool result) =>
                    {
                        await CloseAsync(result);
                    };
            
            // Any InstallationType not listed here leaves the heading empty.
            labelHeading.Text = iType switch
            {
                InstallationType.Installation => "Device was successfully\ninstalled!",
                InstallationType.Malfunction => "Malfunction check was\nsuccessfully completed!",
                InstallationType.Replace => "Device was successfully\nreplaced!",
                InstallationType.Move => "Device was successfully\nmoved!",
                InstallationType.ReExamination => "Recertification was\nsuccessfully completed!",
                InstallationType.Uninstall => "Device was successfully\nuninstalled!",
                _ => ""
            };
        }
    }
}
