/*
 * Builds a content page from its XAML layout and binds that layout to a view model passed in
 * through the constructor.
 */
namespace Galdelin.NewProofing.Views;

using Galdelin.NewProofing.ViewModels;
using System.Diagnostics.CodeAnalysis;

[SuppressMessage("XAML", "XC0022")]
public partial class SelectDeviceTypePage : ContentPage
{
    private readonly SelectDeviceTypeViewModel _viewModel;

    public SelectDeviceTypePage(SelectDeviceTypeViewModel viewModel)
    {
        InitializeComponent();
        // The layout's bindings resolve against this view model, and the field keeps a typed
        // reference to the same instance.
        BindingContext = _viewModel = viewModel;
    }
}
