using Galdelin.NewProofing.ViewModels;

namespace Galdelin.NewProofing.Views;

/// <summary>
/// Picks the object type; the view model fills the picker on Appearing and shows the chosen
/// type's fields under "Includes:".
/// </summary>
public partial class SelectObjectTypePage : ContentPage
{
    private readonly SelectObjectTypeViewModel _viewModel;

    public SelectObjectTypePage(SelectObjectTypeViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = _viewModel = viewModel;
    }
}
