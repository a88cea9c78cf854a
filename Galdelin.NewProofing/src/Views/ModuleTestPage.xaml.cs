/*
 * Creates a page from its XAML markup and binds it to the module test view model given to its
 * constructor.
 */
using Galdelin.NewProofing.Helpers.Localization;
using Galdelin.NewProofing.ViewModels;
using CommunityToolkit.Maui.Animations;
using CommunityToolkit.Maui.Behaviors;
using System.Diagnostics;

namespace Galdelin.NewProofing.Views
{
    public partial class ModuleTestPage : ContentPage
    {
        public ModuleTestPage(ModuleTestViewModel viewmodel)
        {
            // Exceptions from loading the markup or setting the binding context are caught here,
            // so the constructor returns without rethrowing.
            try
            {
                InitializeComponent();
                BindingContext = viewmodel;

            }
            catch (Exception ex) 
            { 
                Debug.WriteLine("");
            }
        }
    }
}
