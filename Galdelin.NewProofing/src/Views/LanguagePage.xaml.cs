/*
 * Page whose bindings resolve against a LanguageViewModel taken from the service container.
 */
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.ViewModels;
using Microsoft.Maui.Controls;

namespace Galdelin.NewProofing.Views;

public partial class LanguagePage : ContentPage
{
    public LanguagePage()
	{
        // Set before InitializeComponent so XAML bindings find the view model as soon as they are
        // created.
        BindingContext = Helpers.ServiceHelper.GetService<LanguageViewModel>();
        InitializeComponent();
	}

}
