/*
 * Builds a page bound to a service-resolved environment view model, showing any construction
 * exception's full text in an alert instead of rethrowing.
 */
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.ViewModels;

namespace Galdelin.NewProofing.Views;


public partial class EnvironmentPage : ContentPage
{


    public EnvironmentPage()
    {
        try
        {
            // The binding context is set before InitializeComponent, so bindings created from the
            // XAML pick up the view model as controls load.
            BindingContext = ServiceHelper.GetService<EnvironmentViewModel>();

            InitializeComponent();
        }
        catch (Exception ex)
        {

            DisplayAlert("Alert", ex.ToString(), "OK");
        }
    }
}
