/*
 * Page that receives its view model through the constructor and binds it.
 */
using Galdelin.NewProofing.Controls;
using Galdelin.NewProofing.ViewModels;

namespace Galdelin.NewProofing.Views;

public partial class FailInstallationPage : ContentPage
{
	public FailInstallationPage(FailInstallationViewModel viewModel)
	{
        // Set before InitializeComponent, so elements built from the XAML inherit the view model
        // as they are added.
        BindingContext = viewModel;
		InitializeComponent();
    }
}
