/*
 * Lets the user switch the app between environments. The selection starts from the
 * "AppEnvironment" preference, defaulting to "Production". Continue compares it with the stored
 * preference and acts only when they differ. A switch to "Development" must first be confirmed in
 * a popup. The switch then signs out the current B2C client, applies the environment through
 * ServiceHelper, broadcasts an EnvironmentMessage, replaces the client singleton, requires a new
 * login and reloads the white-label config. Any exception on that path resets the busy and Next
 * flags and shows an alert on the main page.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Galdelin.NewProofing;
using Galdelin.NewProofing.Enums;
using Galdelin.NewProofing.Extensions;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Interface;
using Galdelin.NewProofing.Models;
using Galdelin.NewProofing.MSALClient;
using Galdelin.NewProofing.Services.Customer;
using Galdelin.NewProofing.Services.Navigation;
using Galdelin.NewProofing.ViewModels.Base;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Storage;

namespace Galdelin.NewProofing.ViewModels
{
    /// <summary>
    /// Simple holder that pairs a field name with its value, both settable after construction.
    /// </summary>
    public class MiscData
    {
        public MiscData(string _FieldName, string _FieldValue)
        {
            FieldName = _FieldName;
            FieldValue = _FieldValue;
        }

        public string FieldName { get; set; }
        public string FieldValue { get; set; }
    }
    public class EnvironmentViewModel : ViewModelBase
    {
        private readonly IApiService _apiService;
        private string _previousselectedEnvironment;
        public IPopupService _popupService;

        /// <summary>
        /// Read once when the view model is created, so the picker opens on the persisted
        /// environment, or on "Production" if nothing has been stored yet.
        /// </summary>
        private string selectedEnvironment = Preferences.Get("AppEnvironment", "Production");
        public string SelectedEnvironment
        {
            get => selectedEnvironment;
            set
            {
                selectedEnvironment = value;
                RaisePropertyChangedEvent(nameof(SelectedEnvironment));
            }
        }
        public string PreviousSelectedEnvironment
        {
            // The getter reads the stored preference on every call rather than the backing field,
            // so Continue compares the selection with the persisted value.
            get => Preferences.Get("AppEnvironment", "Production");
            set
            {
                _previousselectedEnvironment = value;
                RaisePropertyChangedEvent(nameof(PreviousSelectedEnvironment));
            }
        }
        public EnvironmentViewModel(
            INavigationService navigationService,
            IApiService apiService,
            IPopupService popupService,
            IDialogService dialogService) : base(navigationService, dialogService)
        {
            _apiService = apiService;
            _popupService = popupService;

            // Next is enabled from the start, so the user can continue without changing the
            // selection.
            IsNextEnabled = true;
        }

        public override async Task Continue()
        {
            try
            {
                Console.WriteLine("PreSelected " + PreviousSelectedEnvironment);
                Console.WriteLine("Selected " + SelectedEnvironment);
                // If the selection equals the stored environment, nothing runs: no sign-out, no
                // login and no config reload.
                if ((PreviousSelectedEnvironment != SelectedEnvironment))
                {
                    Console.WriteLine("Complete the SelectedEnvironment change");
                    // Only "Development" needs confirmation. Declining returns before the
                    // sign-out, so the old client and environment stay in place.
                    if (SelectedEnvironment == "Development")
                    {
                        bool confirmed = await _popupService.ShowResultPopup(new Views.PopUps.EnvironmentPopUp());
                        if (!confirmed)
                        {
                            Console.WriteLine("Complete the ShowResultPopup false");
                            return;
                        }
                    }
                    // The old client is signed out before the switch and replaced after it, so the
                    // client used from here on is created after SetEnvironment and the message
                    // have run.
                    await PCAWrapperB2C.Instance.SignOutAsync();
                    Console.WriteLine("Complete the SignOutAsync");
                    ServiceHelper.SetEnvironment(SelectedEnvironment);
                    // Notifies every recipient registered on the default WeakReferenceMessenger
                    // for EnvironmentMessage that the environment changed.
                    WeakReferenceMessenger.Default.Send(new Models.WeakRefs.EnvironmentMessage(SelectedEnvironment));
                    Console.WriteLine("Complete the SetEnvironment");
                    PCAWrapperB2C.Instance = new PCAWrapperB2C();
                    await ServiceHelper.LoginRequired();
                    // Busy and Next are reset by the catch below if GetWhiteLabelConfig throws.
                    IsBusy = true;
                    IsNextEnabled = false;
                    await App.GetWhiteLabelConfig(_apiService);
                    IsBusy = false;
                    IsNextEnabled = true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Environment change failed: " + ex);
                IsBusy = false;
                IsNextEnabled = true;
                // MainPage can be null, for example before a page is set; in that case the alert
                // is skipped and the failure is only written to the console.
                var page = Application.Current?.MainPage;
                if (page != null)
                {
                    await page.DisplayAlert("Error", "The environment could not be changed. Please try again.", "OK");
                }
            }
        }
    }
}
