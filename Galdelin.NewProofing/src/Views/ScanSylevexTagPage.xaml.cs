/*
 * Content page that binds to the scan view model it is given and resets that view model when the
 * back button is pressed.
 */
using Galdelin.NewProofing.ViewModels;
using Sentry;

namespace Galdelin.NewProofing.Views;

public partial class ScanSylevexTagPage : ContentPage
{
	public readonly ScanSylevexTagViewModel _viewModel;
	
	public ScanSylevexTagPage(ScanSylevexTagViewModel scanViewModel)
	{
		try
		{
			InitializeComponent();
			// The same instance goes into the field so the back-button handler can reach it.
			BindingContext = _viewModel = scanViewModel;
		}
		catch (Exception ex) { SentrySdk.CaptureException(ex); }
	}

	protected override bool OnBackButtonPressed()
	{		
        // Reset runs before the base handling, so the view model is reset before the page goes
        // back.
        _viewModel.Reset();
		return base.OnBackButtonPressed();
	}
}
