using Galdelin.NewProofing.ViewModels;

namespace Galdelin.NewProofing.Views;

/// <summary>
/// Chooses and orders the modules to test; the rows run the view model's selection and
/// drag-and-drop commands with their module as the parameter.
/// </summary>
public partial class ModulesPage : ContentPage
{
    private readonly ModulesViewModel _viewModel;

    public ModulesPage(ModulesViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = _viewModel = viewModel;
    }
}
