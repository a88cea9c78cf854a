using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Models;
using Galdelin.NewProofing.ViewModels;
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Handlers;

namespace Galdelin.NewProofing.Views
{
    public partial class AddAccountPage : ContentPage
    {
        /// <summary>
        /// Serves as both the binding context and the source of the lists the selection handlers
        /// update.
        /// </summary>
        private readonly AddAccountViewModel _viewModel;

        public AddAccountPage(AddAccountViewModel viewModel)
        {
            ServiceHelper.AddBorder(new Entry());
            BindingContext = _viewModel = viewModel;
            InitializeComponent();

            // Whatever the flag, the brand section is never hidden here; it is only shown when
            // data arrives.
            _viewModel.OnLoadWithData += isEmpty =>
            {

                if (!isEmpty)
                {
                    StackPanelWhiteLabel.IsVisible = true;
                    pickerWhiteLabels.ItemsSource  = _viewModel.WhiteLabelList;
                    // With exactly two entries the second is preselected, leaving the first
                    // unselected; any other count clears the selection.
                    _viewModel.SelectedWhiteLabel  = _viewModel.WhiteLabelList?.Count == 2 ? _viewModel.WhiteLabelList[1] : null;

                    // When brands are present, completing the phone number moves focus to the
                    // brand picker.
                    SetFocusOnEntryCompletedBehavior.SetNextElement(PhoneNumberEntryControl, pickerWhiteLabels);
                }

            };
            ModifyPickerControl();
        }
        /// <summary>
        /// Android only: on other platforms the editors and pickers keep their native look.
        /// </summary>
        private void ModifyPickerControl()
        {
#if ANDROID
            // Mapper changes are static, so they reach every editor and picker created afterwards,
            // not just this page's, and each construction appends them again.
            EditorHandler.Mapper.AppendToMapping("EditorCustomization", (handler, View) =>
            {
                handler.PlatformView.SetBackgroundColor(Android.Graphics.Color.Transparent);

            });
            PickerHandler.Mapper.AppendToMapping("PickerCustomization", (handler, view) =>
            {
                handler.PlatformView.Background = null;
                handler.PlatformView.SetBackgroundColor(Android.Graphics.Color.Transparent);
                handler.PlatformView.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Microsoft.Maui.Controls.Compatibility.Platform.Android.ColorExtensions.ToAndroid(Colors.Transparent));

            });
#endif
        }

        private void ComboboxCountryCode_SelectedItemChanged(object sender, SelectedItemChangedEventArgs e)
        {
            // Clearing every flag first keeps at most one country code marked, even when the
            // selection is cleared.
            _viewModel.CountryCodeList.ForEach(i => i.isSelected = false);

            if (e.SelectedItem is AccountListModel selectedItem)
            {
                selectedItem.isSelected = true;
            }
        }

        private void Combobox_SelectedItemChanged(object sender, SelectedItemChangedEventArgs e)
        {
            _viewModel.WhiteLabelList.ForEach(i => i.isSelected = false);

            if (e.SelectedItem is AccountListModel selectedItem)
            {
                selectedItem.isSelected = true;
            }
        }
    }
}
