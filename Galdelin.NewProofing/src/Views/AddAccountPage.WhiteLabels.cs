/*
 * When the white-label list isn't empty, reveals and fills the white-label picker and sends focus
 * from the phone entry to it.
 */
using CommunityToolkit.Maui.Behaviors;
namespace Galdelin.NewProofing.Views;

public partial class AddAccountPage : ContentPage
{
    private void ShowWhiteLabelPicker(bool isEmpty)
    {
        if (!isEmpty)
        {
            StackPanelWhiteLabel.IsVisible = true;
            pickerWhiteLabels.ItemsSource = _viewModel.WhiteLabelList;
            // Preselects the second item only when the list has exactly two items; any other
            // count, or a null list, clears the selection.
            _viewModel.SelectedWhiteLabel = (_viewModel.WhiteLabelList?.Count == 2) ? _viewModel.WhiteLabelList[1] : null;
            SetFocusOnEntryCompletedBehavior.SetNextElement(PhoneNumberEntryControl, pickerWhiteLabels);
        }
    }
}
