/*
 * Popup that binds to a DeviceInformationViewModel and closes itself when that view model raises
 * OnClose.
 */
using CommunityToolkit.Maui.Views;
using Galdelin.NewProofing.ViewModels;
namespace Galdelin.NewProofing.Views.PopUps;


public partial class UninstallPopUp : Popup
{
    public UninstallPopUp(DeviceInformationViewModel viewModel)
    {
        BindingContext = viewModel;
        InitializeComponent();
        // The value passed with the event becomes the popup's close result.
        viewModel.OnClose += async (result) =>
        {
            await CloseAsync(result);
        };
    }
}
