/*
 * Backs the settings page. It shows the app version and the chosen language, lets the user log
 * out, and unlocks an environment switch after ten taps on the version. Commands are rebuilt on
 * each read and forward to private methods, and Continue does nothing here.
 */
using System;
using System.Threading.Tasks;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.ViewModels.Base;
using CommunityToolkit.Maui;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Galdelin.NewProofing.ViewModels
{
    public partial class SettingsViewModel : ViewModelBase
    {
        private readonly Services.Customer.IApiService _apiService;
        /// <summary>
        /// Counts taps on the version. It stops growing at 10 and is not reset anywhere in this
        /// class.
        /// </summary>
        private int tappedCount = 0;
        [ObservableProperty]
        public bool isEnvironmentShown;

        public SettingsViewModel(Services.Navigation.INavigationService navigationService, Services.Customer.IApiService apiService, Interface.IDialogService dialogService) : base(navigationService, dialogService)
        {
            _apiService = apiService;
        }

        public Command OnAppearingCommand
        {
            get
            {
                return new Command(() =>
                {
                    OnAppearing();
                });
            }
        }

        public void OnAppearing()
        {
            // The language is read from preferences on every access, so raising the change when
            // the page appears picks up a language saved elsewhere.
            RaisePropertyChangedEvent(nameof(SelectedLanguage));
        }

        public string VersionNumber
        {
            get
            {
                return AppInfo.Current.VersionString;
            }
        }

        public Domain.Globalization.LanguageInfo SelectedLanguage
        {
            get
            {
                // Uses the saved Language preference, or the current culture's two-letter code
                // when none is saved; for example, a stored "de" yields the German culture.
                string language = Microsoft.Maui.Storage.Preferences.Get("Language", System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName);
                return new Domain.Globalization.LanguageInfo(System.Globalization.CultureInfo.GetCultureInfo(language));
            }
        }

        public Command AppVersionTappedCommand
        {
            get
            {
                return new Command(async () =>
                {
                    await AppVersionTapped();
                });
            }
        }

        async Task AppVersionTapped()
        {
            // After the tenth tap, further taps do nothing, not even show a toast.
            if (tappedCount >= 10)
                return;

            var cancellationTokenSource = new CancellationTokenSource();
            try
            {
                tappedCount++;
                var text = $"Version Tapped ({tappedCount})";
                var duration = ToastDuration.Short;
                double fontSize = 14;
                var toast = Toast.Make(text, duration, fontSize);
                // Taps 1 to 9 show "Version Tapped (n)"; the tenth instead reveals the environment
                // switch and announces it.
                if (tappedCount == 10)
                {
                    IsEnvironmentShown = true;
                    RaisePropertyChangedEvent(nameof(IsEnvironmentShown));

                    text = $"Environment Switching is Enabled now";
                    toast = Toast.Make(text, duration, fontSize);

                }
                await toast.Show(cancellationTokenSource.Token);
            }
            finally
            {
                cancellationTokenSource?.Dispose();
            }
        }

        public Command LogOutCommand
        {
            get
            {
                return new Command(async () =>
                {
                    await LogOut();
                });
            }
        }

        async Task LogOut()
        {
            // The rest runs only after LoginRequired completes. IsBusy and IsNextEnabled keep the
            // page locked while the white-label configuration is reloaded.
            await ServiceHelper.LoginRequired();
            IsBusy = true;
            IsNextEnabled = false;
            await App.GetWhiteLabelConfig(_apiService);
            IsBusy = false;
            IsNextEnabled = true;
        }

        public override async Task Continue()
        {
            await Task.CompletedTask;
        }
    }
}
