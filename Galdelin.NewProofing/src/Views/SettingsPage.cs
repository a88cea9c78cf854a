/*
 * Settings screen that binds to a view model taken from the service container and turns taps into
 * logout, navigation to the environment page, or a pushed language page.
 */
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.ViewModels;

namespace Galdelin.NewProofing.Views;

public partial class SettingsPage : ContentPage
{
	SettingsViewModel _viewModel;
	public SettingsPage()
	{
		InitializeComponent();
		// Kept in a field so the tap handlers act on the same instance the page binds to.
		BindingContext = _viewModel = ServiceHelper.GetService<SettingsViewModel>();
	}


	private void Logout_Tapped(object sender, EventArgs e)
	{
		_viewModel.LogOutCommand.Execute(this);
	}

	private async void Environment_Tapped(object sender, TappedEventArgs e)
	{
		await _viewModel.NavigationService.NavigateToAsync("EnvironmentPage", null);

	}

	private async void Language_Tapped(object sender, TappedEventArgs e)
	{
		// Skips the navigation service and pushes a new page instance on every tap.
		await Shell.Current?.Navigation.PushAsync(new LanguagePage());
	}
}
