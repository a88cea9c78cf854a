/*
 * Page that takes a SettingsViewModel from ServiceHelper, keeps it in a field, and binds its XAML
 * to it.
 */
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.ViewModels;

namespace Galdelin.NewProofing.Views;

public partial class LoginRequiredPage : ContentPage
{
    private readonly SettingsViewModel _viewModel;

    public LoginRequiredPage()
    {
        BindingContext = _viewModel = ServiceHelper.GetService<SettingsViewModel>();

        InitializeComponent();
    }
}
