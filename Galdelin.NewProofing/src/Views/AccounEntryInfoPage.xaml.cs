using Galdelin.NewProofing.ViewModels;

namespace Galdelin.NewProofing.Views;

/// <summary>
/// Shows the claimed account (the "ClaimAccountResponse" query parameter, applied to the view
/// model by Shell); Continue creates the installation for it.
/// </summary>
public partial class AccounEntryInfoPage : ContentPage
{
    private readonly AccountEntryInfoViewModel _viewModel;

    public AccounEntryInfoPage(AccountEntryInfoViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = _viewModel = viewModel;
    }
}
