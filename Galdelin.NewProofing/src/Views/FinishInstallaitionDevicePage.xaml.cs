/*
 * Builds the summary page that ends a device job, shaping its view model from the shared
 * StateHelper.InstallationType before the XAML loads. Re-examination gets shorter layout bounds,
 * no required comment and its own heading, while every other type gets the taller bounds and a
 * required comment. The entered comment is wiped whenever the page disappears.
 */
using System;
using Galdelin.NewProofing.Helpers.Localization;
using Galdelin.NewProofing.ViewModels;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Galdelin.NewProofing.Views
{
    public partial class FinishInstallaitionDevicePage : ContentPage
    {
        private readonly FinishInstallationDeviceViewModel _viewModel;

        public FinishInstallaitionDevicePage(FinishInstallationDeviceViewModel viewModel)
        {
            // Any exception in this setup is swallowed, so the view model properties set after the
            // failing step keep their prior values.
            try
            {
                BindingContext = _viewModel = viewModel;
                // Only the height differs: 0.65 for re-examination, 0.8 otherwise.
                _viewModel.LayoutsBounds = Helpers.StateHelper.InstallationType == Enums.InstallationType.ReExamination ? new Rect(.5, .25, 1, .65) : new Rect(.5, .25, 1, .8);
                _viewModel.HasCommentRequired = !(Helpers.StateHelper.InstallationType == Enums.InstallationType.ReExamination);

                // An InstallationType outside these six keeps the current heading.
                _viewModel.Heading = Helpers.StateHelper.InstallationType switch
                {
                    Enums.InstallationType.Installation => Translator.Translate("DeviceInstallationSummary"),
                    Enums.InstallationType.Malfunction => Translator.Translate("DeviceCheckSummary"),
                    Enums.InstallationType.Replace => Translator.Translate("DeviceReplaceSummary"),
                    Enums.InstallationType.Move => Translator.Translate("DeviceMoveSummary"),
                    Enums.InstallationType.ReExamination => Translator.Translate("RecertificationSummary"),
                    Enums.InstallationType.Uninstall => Translator.Translate("UninstallationSummary"),
                    _ => _viewModel.Heading
                };
            }
            catch (Exception) { }

            // Runs outside the try, so the page still builds when setup throws.
            InitializeComponent();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            // Clears the comment so the next showing starts empty.
            commentEditor.Text = string.Empty;
        }
    }
}
