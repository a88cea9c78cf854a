using Galdelin.NewProofing.ViewModels;

namespace Galdelin.NewProofing.Views;

/// <summary>
/// Claims an end customer's account by its key; a found account opens AccounEntryInfoPage.
/// </summary>
public partial class AccountEntryPage : ContentPage
{
    private readonly AccountEntryViewModel _viewModel;

    public AccountEntryPage(AccountEntryViewModel viewModel)
    {
        InitializeComponent();
        BindingContext = _viewModel = viewModel;
    }
}
