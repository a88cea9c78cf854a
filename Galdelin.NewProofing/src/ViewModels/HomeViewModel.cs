/*
 * Backs the home screen, which has two entry points: a new device installation and a check of a
 * previous installation. Each command disables Next and runs a path that clears StateHelper and
 * sets StateHelper.ExistingInstallation accordingly. That path then navigates to InstallTypePage,
 * or to SearchDevicePage with IsExistingUnit set to true. Two busy flags feed both commands'
 * CanExecute predicates. OnAppearing tags Sentry events with the user's email and resets the saved
 * device-module list.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Services.Customer;
using Galdelin.NewProofing.Services.Navigation;
using Galdelin.NewProofing.ViewModels.Base;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Controls;
using Sentry;

namespace Galdelin.NewProofing.ViewModels
{
    public class HomeViewModel : ViewModelBase
    {
        public readonly ILogger<HomeViewModel> _logger;
        private readonly IApiService _apiService;
        public HomeViewModel(INavigationService navigationService, IApiService apiService, ILogger<HomeViewModel> logger, Interface.IDialogService dialogService) : base(navigationService, dialogService)
        {
            _logger = logger;
            _apiService = apiService;

            // The screen starts busy and with Next disabled.
            IsNextEnabled = false;
            IsBusy = true;
        }

        #region commands
        public Command InstallDeviceCommand => new Command(
            async () =>
            {
                await ExecuteInstallDevice();
            },
            () => CanExecuteInstallDevice
        );
        /// <summary>
        /// Both predicates test the same two flags, so while either path is busy, neither command
        /// can execute.
        /// </summary>
        public bool CanExecuteInstallDevice => !IsInstallDeviceBusy && !IsCheckPreviousBusy;

        public Command PreviousInstallationCommand => new Command(
            async () =>
            {
                await ExecutePreviousDevice();
            },
            () => CanExecutePreviousDevice
        );
        public bool CanExecutePreviousDevice => !IsCheckPreviousBusy && !IsInstallDeviceBusy;
        public Command OnAppearingCommand => new Command(async () => await OnAppearing());

        #endregion

        #region Appearing Actiion

        public async Task OnAppearing()
        {
            try
            {
                if (StateHelper.UserData != null)
                {
                    // Tagging the Sentry scope makes events captured afterwards carry the
                    // logged-in user's email.
                    SentrySdk.ConfigureScope(scope =>
                    {
                        scope.SetTag("LoggedInUserEmail", StateHelper.UserData.Email.ToString());
                    });
                }
                // Replaces DeviceModules with a new empty list on every appearance, so modules
                // from an earlier flow do not carry into the next one.
                StateHelper.SaveInstallation.DeviceModules = new List<Guid>();
            }
            catch (Exception ex)
            {
                // Any exception here, including a missing SaveInstallation, is reported to Sentry
                // and swallowed, so the page still appears.
                SentrySdk.CaptureException(ex);
            }   
        }
        #endregion
        public bool IsCheckPreviousBusy
        {
            get => _isCheckPreviousBusy;
            set
            {
                _isCheckPreviousBusy = value;
                RaisePropertyChangedEvent(nameof(IsCheckPreviousBusy));
            }
        }
        bool _isCheckPreviousBusy;
        public bool IsInstallDeviceBusy
        {
            get => _isInstallDeviceBusy;
            set
            {
                _isInstallDeviceBusy = value;
                RaisePropertyChangedEvent(nameof(IsInstallDeviceBusy));
            }
        }
        bool _isInstallDeviceBusy;
        /// <summary>
        /// Next is re-enabled after InstallDevice finishes, whether the navigation succeeded or was
        /// caught as an error.
        /// </summary>
        public async Task ExecuteInstallDevice()
        {
            IsNextEnabled = false;
            await InstallDevice();
            IsNextEnabled = true;
        }

        public async Task ExecutePreviousDevice()
        {
            IsNextEnabled = false;
            await PreviousInstallation();
            IsNextEnabled = true;
        }
        private async Task InstallDevice()
        {
            try
            {
                // Clear runs first, so the ExistingInstallation flag set on the next line is not
                // wiped by it.
                StateHelper.Clear();
                StateHelper.ExistingInstallation = false;
                IsInstallDeviceBusy = true;
                IsNextEnabled = false;

                await NavigationService.NavigateToAsync("InstallTypePage", null);
                // On success the busy flag is reset here; on failure the catch block resets it
                // instead.
                IsInstallDeviceBusy = false;
            }
            catch (Exception ex)
            {
                IsInstallDeviceBusy = false;
                IsNextEnabled = true;
                _logger.LogError(ex, "InstallDevice in HomeViewModel");
            }

        }
        private async Task PreviousInstallation()
        {
            try
            {
                StateHelper.Clear();
                IsCheckPreviousBusy = true;
                IsNextEnabled = false;
                // Set after Clear for the same reason as in InstallDevice. This marks the flow as
                // working on an existing installation.
                StateHelper.ExistingInstallation = true;
                await NavigationService.NavigateToAsync("SearchDevicePage",
                    new Dictionary<string, object> { { "IsExistingUnit", true } });
            }
            catch (Exception ex)
            {
                IsNextEnabled = true;
                _logger.LogError(ex, "PreviousInstallation in HomeViewModel");
            }
            finally
            {
                // The finally resets busy even when navigation throws; the catch logs the
                // error and re-enables Next.
                IsCheckPreviousBusy = false;
            }
        }


        /// <summary>
        /// Does nothing; the home screen's actions run through the two commands instead.
        /// </summary>
        public override async Task Continue()
        {
        }
    }
}
