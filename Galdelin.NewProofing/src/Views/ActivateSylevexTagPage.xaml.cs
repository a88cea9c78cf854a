/*
 * Binds the injected view model and shows a failure alert, including the error code from
 * StateHelper, whenever the view model reports an unsuccessful API call.
 */
using Galdelin.NewProofing.ViewModels;
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Core.Extensions;
using Microsoft.Identity.Client;
using Sentry;
using Galdelin.NewProofing.Converters;
using Galdelin.NewProofing.Helpers;

namespace Galdelin.NewProofing.Views;

public partial class ActivateSylevexTagPage : ContentPage
{
	public readonly ActivateSylevexTagViewModel _viewModel;
	public ActivateSylevexTagPage(ActivateSylevexTagViewModel scanViewModel)
    {
        try
        {
            InitializeComponent();
            BindingContext = _viewModel = scanViewModel;
            _viewModel.APICallCompleted += ViewModel_APICallCompletedAsync;
        }
        catch (Exception ex)
        {
            // Construction errors are reported to Sentry and swallowed, so if InitializeComponent
            // throws, the page still exists but _viewModel stays null and no handler is attached.
            SentrySdk.CaptureException(ex);
        }
    }

    private async void ViewModel_APICallCompletedAsync(bool result)
    {
        // A successful result shows nothing.
        if (!result)
        {
            await DisplayAlert("Failed", "Operation wasn't successful, if the problem persists please contact your system administrator with ErrorCode: " + StateHelper.ErrorCode + ".", "OK");
        }
    }
}
