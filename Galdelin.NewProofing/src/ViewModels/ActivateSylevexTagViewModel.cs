/*
 * Runs a two-step tag activation screen. The first press broadcasts an activation beacon through
 * the shared TagActivationService and listens for a reply from the tag that TagInfo held
 * beforehand. The second press sends that tag's readings and the phone's location to the API.
 * HasShowSuccesLabel marks which step comes next: it turns true when a matching reply is accepted,
 * and it also switches the button text between Activate and Continue. Scan state, the detected
 * device and tag info live in the TagActivationService singleton and StateHelper, so they outlive
 * this view model. Reset, which also runs on back and home navigation, stops the beacon service
 * and re-enables the button.
 */
using Galdelin.Domain.Requests.Devices.Sylevex;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Helpers.Localization;
using Galdelin.NewProofing.Interface;
using Galdelin.NewProofing.Services;
using Galdelin.NewProofing.Services.Customer;
using Galdelin.NewProofing.Services.Navigation;
using Galdelin.NewProofing.ViewModels.Base;
using Galdelin.NewProofing.Sylevex.Enums;
using Galdelin.NewProofing.Sylevex.Handlers;
using Galdelin.NewProofing.Sylevex.Interface;
using Galdelin.NewProofing.Sylevex.Model;
using Galdelin.NewProofing.Sylevex.Utils;
using Microsoft.Maui.ApplicationModel;
using Sentry;

using Galdelin.Domain;
using Galdelin.Domain.Responses.DeviceTypes;


using Microsoft.Maui.Devices;
using Microsoft.Maui.Devices.Sensors;

using System;
using System.Threading;
using System.Threading.Tasks;

using Command = Microsoft.Maui.Controls.Command;

using Newtonsoft.Json.Linq;

namespace Galdelin.NewProofing.ViewModels
{
    public class ActivateSylevexTagViewModel : ViewModelBase
    {
        /// <summary>
        /// Goes from zero to one on the first appearance only, so Bluetooth is switched on just
        /// that once and later appearances skip it.
        /// </summary>
        int numberOftimesAppeared = 0;
        private readonly IBeaconService _beaconService;
        private readonly BeaconHandler _beaconHandler;
        private readonly IAppSettings _appSettings;
        private readonly IApiService _apiService;
        private string _title;
        private string _scanHeading;
        /// <summary>
        /// Created anew for each location lookup so that CancelRequest can abort the current one.
        /// _isCheckingLocation tells CancelRequest whether a lookup is running.
        /// </summary>
        private CancellationTokenSource _cancelTokenSource;
        private bool _isCheckingLocation;
        private int _rssi;
        private bool _hasShowSuccesLabel;
        /// <summary>
        /// Id of the tag held in TagInfo when the scan step began. Null if TagInfo was empty then,
        /// in which case only a reply whose beacon id is also null would match.
        /// </summary>
        private object _expectedTagId;
        public TagActivationService TagActivationService { get; private set; }
        public event APICallCompletedEventHandler<bool> APICallCompleted;
        public Command OnAppearingCommand => new Command(OnAppearing);
        
        public Command ScanCommand => new Command(async () => await Scan());
        
        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                RaisePropertyChangedEvent(nameof(Title));
            }
        }

        public string SelectedDeviceTypeName
        {
            get { return StateHelper.SelectedDeviceType?.Name; }
        }

        public string ScanHeading
        {
            get { return _scanHeading; }
            set
            {
                _scanHeading = value;
                RaisePropertyChangedEvent(nameof(ScanHeading));
            }
        }

        private string _buttonText = Translator.Translate("Activate");

        /// <summary>
        /// Reads and writes go to the shared TagActivationService rather than to a field here. Only
        /// this setter raises the change notification.
        /// </summary>
        public BeaconData DetectedDevice
        {
            get { return TagActivationService.DetectedDevice; }
            set
            {
                TagActivationService.DetectedDevice = value;
                RaisePropertyChangedEvent("DetectedDevice");
            }
        }

        /// <summary>
        /// Set from the reply's signal strength in SetDevice. Unlike the other setters, it raises
        /// no change notification.
        /// </summary>
        public int Rssi
        {
            get { return _rssi; }
            set
            {
                _rssi = value;
            }
        }

        public string ButtonText
        {
            get { return _buttonText; }
            set
            {
                _buttonText = value;
                RaisePropertyChangedEvent(nameof(ButtonText));
            }
        }

        /// <summary>
        /// Stored in StateHelper. The scan callback checks it as the last decoded reply and then
        /// replaces it with the new one.
        /// </summary>
        public BeaconData BeaconInformation
        {
            get { return StateHelper.BeaconInformation; }
            set
            {
                StateHelper.BeaconInformation = value;
                RaisePropertyChangedEvent(nameof(BeaconInformation));
            }
        }

        /// <summary>
        /// True once a tag reply has been accepted. This sends Scan down the API activation path
        /// and makes the button read Continue. Setting it false puts the text back to Activate.
        /// </summary>
        public bool HasShowSuccesLabel
        {
            get { return _hasShowSuccesLabel; }
            set
            {
                _hasShowSuccesLabel = value;
                ButtonText = _hasShowSuccesLabel ? Translator.Translate("Continue") : Translator.Translate("Activate");
                RaisePropertyChangedEvent(nameof(HasShowSuccesLabel));
            }
        }

        /// <summary>
        /// Default result texts. The scan callback replaces them only when the decoded reply
        /// reports the tag as activated.
        /// </summary>
        private string successFailureText = Translator.Translate("HasBeenSuccessfullyScanned");

        public string SuccessFailureText
        {
            get { return successFailureText; }
            set
            {
                successFailureText = value;
                RaisePropertyChangedEvent(nameof(SuccessFailureText));
            }
        }

        private string resultHeading = Translator.Translate("FirstScanSuccessful");

        public string ResultHeading
        {
            get { return resultHeading; }
            set { resultHeading = value;
                RaisePropertyChangedEvent(nameof(ResultHeading));
            }
        }


        /// <summary>
        /// Maps straight onto the service's State and raises no change notification here.
        /// </summary>
        public TagActivationState TagActivationState
        {
            get { return TagActivationService.State; }
            set { TagActivationService.State = value; }
        }


        public ActivateSylevexTagViewModel(INavigationService navigationService,
            IBeaconService beaconService,
            IAppSettings appSettings,
            IApiService apiService,
            IDialogService dialogService) : base(navigationService, dialogService)
        {
            // Setup exceptions are sent to Sentry and swallowed, so the view model can exist with
            // fields left unset. For example, if InitializeService throws, TagActivationService
            // stays null.
            try
            {
                _beaconService = beaconService;
                _beaconService.InitializeService();
                TagActivationService = TagActivationService.Instance;
                _appSettings = appSettings;
                _apiService = apiService;
            }
            catch (Exception e)
            {
                SentrySdk.CaptureException(e);
            }
        }

        public void OnAppearing()
        {
            try
            {
                if (numberOftimesAppeared == 0) { _beaconService.TurnOnBlueTooth(); numberOftimesAppeared++; }

                IsNextEnabled = true;
                Title = "Scan " + StateHelper.SelectedDeviceType?.Name + Translator.Translate("TagToActivate");
                ScanHeading = "Scan " + StateHelper.SelectedDeviceType?.Name + Translator.Translate("TagOnceMoreToActivateTheTag");
                IsBusy = false;
                IsNextBusy = false;

                // SetBeacon prepares the beacon for the current installation. A false result puts
                // the page into the error state.
                if (!TagActivationService.Instance.SetBeacon(StateHelper.InstallationId))
                {
                    TagActivationState = TagActivationState.Error;
                }
            }
            catch (Exception ex)
            {
                SentrySdk.CaptureException(ex);
            }
        }


        public override Task NavigateBackAsync()
        {
            // Stops the beacon service before leaving so that broadcasting and scanning do not go
            // on after the page is gone.
            Reset();
            return base.NavigateBackAsync();
        }

        public override Task HomeAsync()
        {
            Reset();
            return base.HomeAsync();
        }

        internal void Reset()
        {
            StopTransmitAndScan();
            IsBusy = false;
            IsNextBusy = false;
            IsNextEnabled = true;
        }

        /// <summary>
        /// Runs one of two steps, chosen by HasShowSuccesLabel. Any exception ends in the outer
        /// catch, including the one rethrown from the API call. That catch logs it and re-enables
        /// the next button but leaves IsBusy set.
        /// </summary>
        public async Task Scan()
        {
            try
            {
                IsBusy = true;
                IsNextBusy = true;

                IsNextEnabled = false;

                // During the API step the button keeps Continue. In the scan step it shows
                // TryingToActivate until a reply arrives or Bluetooth has to be turned on.
                if (ButtonText != Translator.Translate("Continue"))
                {
                    ButtonText = Translator.Translate("TryingToActivate");
                }

                if (HasShowSuccesLabel)
                {
                    var currentLocation = await GetCurrentLocation();

                    try
                    {
                        // Fields come from TagInfo, which SetDevice filled from the accepted
                        // reply, and the tag id is sent as both serial number and customer id.
                        // When no location was obtained, both coordinates are sent as null.
                        var activateSylevexDeviceResponse = await _apiService.SylevexActivation(StateHelper.IdToken, new Domain.Requests.Devices.Sylevex.ActivateSylevexSt2DeviceRequest()
                        {
                            SerialNumber = TagActivationService.TagInfo.id,
                            CustomerId = TagActivationService.TagInfo.id,
                            Voltage = TagActivationService.TagInfo.voltage,
                            Temperature = TagActivationService.TagInfo.temperature,
                            QCPassed = TagActivationService.TagInfo.passed_tests,
                            Joined =  TagActivationService.TagInfo.joined,
                            Antenna = Convert.ToInt32(TagActivationService.TagInfo.antenna),
                            Longitude = currentLocation?.Longitude,
                            Latitude = currentLocation?.Latitude,
                            PhoneName = DeviceInfo.Model,
                            ActivationDate =  TagActivationService.GetDateTimeBasedOnActivationTime(TagActivationService.DetectedDevice.Beacon.time),
                        });
                        // On success the page moves to the finish screen. On a false result,
                        // APICallCompleted passes false to subscribers and the page stays where it
                        // is.
                        if (activateSylevexDeviceResponse)
                        {
                            await HandleAction(async () =>
                            {
                                await NavigationService.NavigateToAsync("FinishInstallaitionDevicePage", null);
                            });
                        }
                        else
                            APICallCompleted?.Invoke(activateSylevexDeviceResponse);
                    }
                    catch (Exception e)
                    {
                        SentrySdk.CaptureException(e);
                        // Rethrown after logging so that the outer catch restores the next button.
                        throw;
                    }
                }
                else
                {
                    _expectedTagId = TagActivationService.TagInfo?.id;
                    // With TagInfo cleared, only SetDevice refills it from the next accepted
                    // reply.
                    TagActivationService.SetTagInfo(null);
                    
                    // On Android a disabled adapter is turned on and this press ends with the UI
                    // restored, so the user must press again once Bluetooth is on. Other platforms
                    // ask for location-while-in-use permission and go on without a Bluetooth
                    // check.
                    if (DeviceInfo.Platform == DevicePlatform.Android)
                    {
                        if (!_beaconService.IsBlueToothEnabled)
                        {
                            _beaconService.TurnOnBlueTooth();
                            IsBusy = false;
                            IsNextBusy = false;
                            IsNextEnabled = true;

                            if (ButtonText == Translator.Translate("TryingToActivate"))
                            {
                                ButtonText = Translator.Translate("Activate");
                            }
                            return;
                        }
                    }
                    else
                    {
                        await PermissionsUtils.CheckAndRequestLocationPermission<Permissions.LocationWhenInUse>();
                    }

                    // The result is ignored here, unlike in OnAppearing. The state switches to
                    // ScanToActivateTag before broadcasting starts.
                    TagActivationService.SetBeacon(StateHelper.InstallationId);
                    TagActivationState = TagActivationState.ScanToActivateTag;
                    StartTransmittingAndScanning();
                }
            }
            catch (Exception ex)
            {
                SentrySdk.CaptureException(ex);
                IsNextBusy = false;
                IsNextEnabled = true;
            }
        }


        /// <summary>
        /// Asks for a best-accuracy fix with a 10 second timeout. A failure, timeout or
        /// cancellation is logged and returns null, so callers must handle a missing location.
        /// </summary>
        public async Task<Location> GetCurrentLocation()
        {
            try
            {
                _isCheckingLocation = true;

                GeolocationRequest request = new GeolocationRequest(GeolocationAccuracy.Best, TimeSpan.FromSeconds(10));

                _cancelTokenSource = new CancellationTokenSource();

                Location location = await Geolocation.Default.GetLocationAsync(request, _cancelTokenSource.Token);

                if (location != null)
                {
                    Console.WriteLine($"Latitude: {location.Latitude}, Longitude: {location.Longitude}, Altitude: {location.Altitude}");
                }

                return location;
            }
            catch (Exception ex)
            {
                SentrySdk.CaptureMessage("Unable to get GPS location for Sylevex activation", SentryLevel.Info);
                SentrySdk.CaptureException(ex);
                // Unable to get location
            }
            finally
            {
                _isCheckingLocation = false;
            }

            return null;
        }

        /// <summary>
        /// Cancels only while a lookup is running and has not already been cancelled. The lookup
        /// then ends in GetCurrentLocation's catch and returns null.
        /// </summary>
        public void CancelRequest()
        {
            if (_isCheckingLocation && _cancelTokenSource != null && !_cancelTokenSource.IsCancellationRequested)
                _cancelTokenSource.Cancel();
        }

        private void StartTransmittingAndScanning()
        {
            // Builds the outgoing beacon from the existing event with the current activation time,
            // activated and joined set, and broadcast off. It then starts transmitting and
            // listening, and the callback runs for each BeaconInfo received.
            var transmitBeaconInfo = false;
            var beaconEvent = TagActivationService.GetBeaconFromExistingEvent();
            beaconEvent.Beacon.time = TagActivationService.GetCurrentActivationTime(DateTime.UtcNow);
            beaconEvent.Beacon.activated = true;
            beaconEvent.Beacon.broadcast = transmitBeaconInfo;
            beaconEvent.Beacon.joined = true;
            var transmittedBeaconData = TagActivationService.GenerateBeaconData(beaconEvent);
            SentrySdk.CaptureMessage($"Trying to Activate Sylevex Tag.", SentryLevel.Info);

            TagActivationService.Start(transmittedBeaconData,
                (BeaconInfo eventData) =>
                {
                    // Only a reply from the tag stored in TagInfo before the scan is accepted; other
                    // tags are ignored. This callback can fire before TagInfo is set again, so the
                    // id is captured before TagInfo is cleared and compared here.
                    if (BeaconInformation != null && BeaconInformation.Beacon.tag_message && object.Equals(BeaconInformation.Beacon.id, _expectedTagId))
                    {
                        // The decoded reply replaces BeaconInformation, and SetBeaconInfo decodes
                        // it again to record the device and TagInfo. Setting the success label
                        // afterwards turns the button to Continue for the API step.
                        BeaconInformation = TagActivationService.DecodeBeaconInfo(eventData);
                        SetBeaconInfo(eventData);
                        HasShowSuccesLabel = true;
                        IsNextBusy = false;
                        IsNextEnabled = true;
                        StopTransmitAndScan();
                        TagActivationService.Vibrate();
                        InvokeOnTagUpdate(BeaconInformation);
                        // The result texts change only when the decoded reply says the tag is
                        // activated; otherwise the defaults stay.
                        if (BeaconInformation.Beacon.activated)
                        {
                            SuccessFailureText = "\n" + Translator.Translate("HasBeenSuccessfullyActivated");
                            ResultHeading = Translator.Translate("TagActivated");
                            SentrySdk.CaptureMessage("Successfully activated Sylevex Tag.", SentryLevel.Info);

                        }
                        // Posted to the main thread. It reads TagInfo as SetDevice left it, giving
                        // ActivatingTag when the tag reports activated and TagFound otherwise.
                        MainThread.BeginInvokeOnMainThread(() =>
                        {
                            TagActivationState = TagActivationService.TagInfo.activated ? TagActivationState.ActivatingTag : TagActivationState.TagFound;
                        });
                    }
                });
        }

        /// <summary>
        /// Decodes the raw reply and, for a tag message, passes its beacon and RSSI to SetDevice.
        /// Decode errors are swallowed and leave TagInfo unchanged.
        /// </summary>
        void SetBeaconInfo(BeaconInfo eventData)
        {
            try
            {
                var beaconEvent = TagActivationService.DecodeBeaconInfo(eventData);
                if (beaconEvent != null && beaconEvent.Beacon.tag_message)
                {
                    SetDevice(new BeaconData
                    {
                        Beacon = beaconEvent.Beacon,
                        RSSI = eventData.Rssi
                    });
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Marks the tag as found, then sets DetectedDevice and vibrates on the main thread. It
        /// stops the beacon service, saves the device as TagInfo and stores the beacon for the
        /// installation. It contains no awaits, so it runs to the end before returning.
        /// </summary>
        private async void SetDevice(BeaconData device)
        {
            TagActivationState = TagActivationState.TagFound;
            MainThread.BeginInvokeOnMainThread(() =>
            {
                DetectedDevice = device;
                TagActivationService.Vibrate();
            });

            StopTransmitAndScan();

            TagActivationService.SetTagInfo(device);

            Rssi = device.RSSI;
            TagActivationService.StoreBeacon(StateHelper.InstallationId);
        }

        public void StopTransmitAndScan()
        {
            // Does nothing when TagActivationService is null, which happens if the constructor
            // failed before assigning it.
            if (TagActivationService != null)
                TagActivationService.StopBeaconService();
        }

        public override async Task Continue()
        {
        }

        public async Task ActivateTag(BeaconData beaconEvent)
        {
            TagActivationService.State = TagActivationState.ActivatingTag;

            var currentLocation = await Geolocation.GetLocationAsync(new GeolocationRequest(GeolocationAccuracy.Best));

            var activationInfo = new ActivateSylevexSt2DeviceRequest
            {
                ActivationDate = TagActivationService.GetDateTimeBasedOnActivationTime(beaconEvent.Beacon.time),
                Antenna = Convert.ToInt32(beaconEvent.Beacon.antenna),
                SerialNumber = beaconEvent.Beacon.id,
                Joined = beaconEvent.Beacon.joined,
                Temperature = beaconEvent.Beacon.temperature,
                Voltage = beaconEvent.Beacon.voltage,
                QCPassed = beaconEvent.Beacon.passed_tests,
                Latitude = currentLocation?.Latitude,
                Longitude = currentLocation?.Longitude,
                PhoneName = DeviceInfo.Name,
                CustomerId = beaconEvent.Beacon.id,
            };
        }

        /// <summary>
        /// Signature used by APICallCompleted. Here T is bool, the result of the activation call.
        /// </summary>
        public delegate void APICallCompletedEventHandler<T>(T result);
    }
}
