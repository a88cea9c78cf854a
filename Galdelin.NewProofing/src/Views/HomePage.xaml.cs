/*
 * Shows the home screen bound to a view model taken from the service container, and enables moving
 * on once the app raises its white-label-loaded event by turning Next on and clearing busy.
 */
using Galdelin.NewProofing.ViewModels;
using Microsoft.Maui.Devices;
using Galdelin.NewProofing.Helpers;

namespace Galdelin.NewProofing.Views;

public partial class HomePage : ContentPage
{
    readonly HomeViewModel _viewModel;

    public HomePage()
    {
        InitializeComponent();

        BindingContext = _viewModel = ServiceHelper.GetService<HomeViewModel>();
        if (DeviceInfo.Platform == DevicePlatform.Android)
        {
            // Reads the main page's width only once, at construction, so the button row matches it
            // on Android.
            ButtonLayout.WidthRequest = Application.Current.MainPage.Width;
        }

        App.RaiseWhenWhiteLabelLoaded += OnWhiteLabelLoaded;
    }

    async Task OnWhiteLabelLoaded(object sender, bool e)
    {
        _viewModel.IsNextEnabled = true;
        _viewModel.IsBusy = false;
    }
}
