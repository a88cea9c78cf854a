/*
 * Page that loads its XAML, then binds to an injected view model.
 */
using Galdelin.NewProofing.ViewModels;
namespace Galdelin.NewProofing.Views;

public partial class InstallTypePage : ContentPage
{
	InstallTypesViewModel _viewModel;
	public InstallTypePage(InstallTypesViewModel viewModel)
	{
		InitializeComponent();
		// The view model also stays in a field for code-behind use.
		BindingContext = _viewModel = viewModel;
	}
}
