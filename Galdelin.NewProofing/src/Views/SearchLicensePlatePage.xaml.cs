using Galdelin.NewProofing.ViewModels;

namespace Galdelin.NewProofing.Views;

/// <summary>
/// Looks up the vehicle by its plate; the match prefills the object form that Continue opens.
/// </summary>
public partial class SearchLicensePlatePage : ContentPage
{
    private readonly SearchLicensePlateViewModel _viewModel;

    public SearchLicensePlatePage(SearchLicensePlateViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = _viewModel = viewModel;
    }
}
