/*
 * View model for a page that reads a tag over Bluetooth and then moves the installation flow on.
 * Scanning takes two presses of the same button. The first press checks Bluetooth or location
 * permission and starts the shared TagActivationService singleton. Its callback decodes each
 * received event, and on a tag with tag_message set it stores the result in
 * StateHelper.BeaconInformation and sets HasShowSuccesLabel. That flag turns the button into the
 * translated "Continue", so the next press leaves the page: back to the caller in search-only
 * mode, to object-type selection, or, for a replacement, to a server lookup of the scanned serial.
 * Back and home navigation call Reset first, which stops the beacon service.
 */
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;
using Galdelin.Domain.Data.Filter;
using Galdelin.Domain.Enums;
using Galdelin.Domain.Responses.DeviceTypes;
using Galdelin.Domain.Responses.ObjectTypes;
using Galdelin.Domain.Responses.Subscriptions;
using Galdelin.NewProofing.Enums;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Helpers.Localization;
using Galdelin.NewProofing.Interface;
using Galdelin.NewProofing.Models;
using Galdelin.NewProofing.Services;
using Galdelin.NewProofing.Services.Customer;
using Galdelin.NewProofing.Services.Navigation;
using Galdelin.NewProofing.Sylevex.Enums;
using Galdelin.NewProofing.Sylevex.Handlers;
using Galdelin.NewProofing.Sylevex.Interface;
using Galdelin.NewProofing.Sylevex.Model;
using Galdelin.NewProofing.Sylevex.Utils;
using Galdelin.NewProofing.ViewModels.Base;
using Microsoft.Maui.Devices;

namespace Galdelin.NewProofing.ViewModels;

[QueryProperty(nameof(SearchOnly), nameof(SearchOnly))]
public class ScanSylevexTagViewModel : ViewModelBase
{
    /// <summary>
    /// Counts appearances only so that Bluetooth is switched on once per view model instance.
    /// </summary>
    private int numberOftimesAppeared;
    private readonly IBeaconService _beaconService;
    private readonly BeaconHandler _beaconHandler;
    private readonly IAppSettings _appSettings;
    private readonly IApiService _apiService;

    /// <summary>
    /// Each read of these command properties builds a new Command around the method.
    /// </summary>
    public Command GoBackPassDataCommand => new Command(async () => await GoBackPassData());
    public TagActivationService TagActivationService { get; private set; }

    public Command OnAppearingCommand => new Command(() => OnAppearing());

    public Command ScanCommand => new Command(async () => await Scan());

    /// <summary>
    /// Filled from the navigation query; when true, a successful scan returns to the calling page
    /// instead of continuing the installation flow.
    /// </summary>
    public bool SearchOnly
    {
        get => _SearchOnly;
        set
        {
            _SearchOnly = value;
            RaisePropertyChangedEvent();
        }
    }

    public string Title
    {
        get => _title;
        set
        {
            _title = value;
            RaisePropertyChangedEvent();
        }
    }

    /// <summary>
    /// Read straight from StateHelper and never raises a change notification, so bindings see the
    /// value only when first read.
    /// </summary>
    public string SelectedDeviceTypeName
    {
        get
        {
            return StateHelper.SelectedDeviceType?.Name;
        }

    }

    public string ScanHeading
    {
        get => _scanHeading;
        set
        {
            _scanHeading = value;
            RaisePropertyChangedEvent();
        }
    }

    public ScanSylevexTagViewModel(INavigationService navigationService,
        IBeaconService beaconService,
        IAppSettings appSettings,
        IApiService apiService,
        IDialogService dialogService)
        : base(navigationService, dialogService)
    {
        // Any exception here is sent to Sentry and swallowed, so fields assigned after the failing
        // call stay null.
        try
        {

            _beaconService = beaconService;
            _beaconService.InitializeService();
            TagActivationService = TagActivationService.Instance;
            _appSettings = appSettings;
            _apiService = apiService;
        }
        catch (Exception ex)
        {
            Sentry.SentrySdk.CaptureException(ex);

        }
    }

    public void OnAppearing()
    {
        try
        {

            // Bluetooth is requested only on the first appearance, while the flags, title and
            // heading are reset on every appearance.
            if (numberOftimesAppeared == 0)
            {
                _beaconService.TurnOnBlueTooth();
                numberOftimesAppeared++;
            }

            IsNextEnabled = true;
            IsBusy = false;
            IsNextBusy = false;
            // With no selected device type the null concatenates as an empty string, giving "Scan
            // Tag".
            Title = "Scan " + StateHelper.SelectedDeviceType?.Name + " Tag";
            ScanHeading = "Touch the tag with the top of your phone";
        }
        catch (Exception ex)
        {
            Sentry.SentrySdk.CaptureException(ex);

        }
    }

    private string _buttonText = "Scan";
    private string successFailureText = $"\n{Translator.Translate("HasBeenSuccessfullyScanned")}";
    private string resultHeading = $"{Translator.Translate("First")}{Translator.Translate("ScanSuccessful")}";

    public override Task NavigateBackAsync()
    {
        Reset();
        return base.NavigateBackAsync();
    }

    public override Task HomeAsync()
    {
        Reset();
        return base.HomeAsync();
    }


    /// <summary>
    /// Stops the beacon service and restores the flags, and sets ButtonText to "Scan" directly;
    /// _hasShowSuccesLabel and BeaconInformation keep their values, so a later Scan press still
    /// takes the post-scan branch.
    /// </summary>
    internal void Reset()
    {
        StopTransmitAndScan();
        ButtonText = "Scan";
        IsBusy = false;
        IsNextBusy = false;
        IsNextEnabled = true;

    }

    public async Task Scan()
    {
        try
        {
            IsBusy = true;
            IsNextBusy = true;
            IsNextEnabled = false;
            // The label switches to "Scanning..." unless it already shows the translated Continue
            // text set by HasShowSuccesLabel.
            if (ButtonText !=  Translator.Translate("Continue"))
            {
                ButtonText = "Scanning...";
            }

            // True only after the scan callback has accepted a tag, so this is the second press,
            // which navigates instead of scanning.
            if (HasShowSuccesLabel)
            {
                if (SearchOnly)
                {
                    StateHelper.BeaconInformation = BeaconInformation;
                    await NavigationService.NavigateToAsync("..",
                        new Dictionary<string, object>()
                        {
                            {
                                "BeaconInformation",
                                BeaconInformation
                            }
                        }
                    );
                }
                else if (StateHelper.InstallationType != InstallationType.Replace)
                {
                    // Object types are fetched into StateHelper before navigating, so the next
                    // page can list them.
                    List<ObjectTypeResponse>? objects = await _apiService.GetObjects(StateHelper.IdToken);
                    StateHelper.ObjectTypeList = objects;
                    await HandleAction(async () =>
                    {
                        await NavigationService.NavigateToAsync("SelectObjectTypePage");
                    });
                }
                else if (StateHelper.InstallationType == InstallationType.Replace)
                {
                    // Looks up exactly one device whose SerialNumber equals the decoded beacon id.
                    SearchParams search = new SearchParams
                    {
                        Where = new List<WhereClause>
                        {
                            new WhereClause
                            {
                                Field = "SerialNumber",
                                Value = BeaconInformation.Beacon?.id,
                                Type = EFilterType.ExactValue
                            }
                        },
                        Page = 1,
                        ItemsPerPage = 1
                    };

                    DeviceModel? response = await _apiService
                        .SearchDevice(StateHelper.IdToken, search);

                    // The first result's UniqueId becomes the device being replaced.
                    if (response != null && response.Results.Any())
                    {
                        StateHelper.SaveInstallation.DeviceId = response.Results[0].UniqueId;
                        await NavigationService.NavigateToAsync("InstallationInformationPage");
                    }
                    else
                    {
                        Sentry.SentrySdk.CaptureMessage("No device found on the server for this scanned tag for replacement. " + BeaconInformation.Beacon?.id, Sentry.SentryLevel.Info);

                        await Application.Current.MainPage.DisplayAlert("Not found", "No device found on the server for this scanned tag for replacement.", "OK");
                        // The flags are restored so the user can press again; HasShowSuccesLabel
                        // stays true, so that press repeats this lookup rather than rescanning.
                        IsBusy = false;
                        IsNextBusy = false;
                        IsNextEnabled = true;
                    }
                }
                return;
            }

            TagActivationService.SetTagInfo(null);
            // On Android, when Bluetooth is off, it is requested and this press ends with the
            // button reset; the user must press again to scan. Other platforms request
            // location-when-in-use permission instead, and the returned status is not inspected
            // before scanning starts.
            if (DeviceInfo.Platform == DevicePlatform.Android)
            {
                if (!_beaconService.IsBlueToothEnabled)
                {
                    _beaconService.TurnOnBlueTooth();
                    IsBusy = false;
                    IsNextBusy = false;
                    IsNextEnabled = true;
                    if(ButtonText == "Scanning...")
                    ButtonText = "Scan";
                    return;
                }
            }
            else
            {
                await PermissionsUtils.CheckAndRequestLocationPermission<Permissions.LocationWhenInUse>();
            }

            // Tag info is cleared again just before the service starts, so no earlier tag remains.
            TagActivationService.SetTagInfo(null);
            StartTransmittingAndScanning();
        }
        catch (Exception ex)
        {
            // On failure the busy flags are restored and a "Scanning..." label goes back to "Scan".
            Sentry.SentrySdk.CaptureException(ex);
            IsBusy = false;
            IsNextBusy = false;
            IsNextEnabled = true;
            if (ButtonText == "Scanning...")
                ButtonText = "Scan";
        }
    }

    #region Bindding Properties

    private bool _SearchOnly;
    private string? _title;
    private string? _scanHeading;
    /// <summary>
    /// Backed by the shared TagActivationService rather than this view model.
    /// </summary>
    public BeaconData DetectedDevice
    {
        get => TagActivationService.DetectedDevice;
        set
        {
            TagActivationService.DetectedDevice = value;
            RaisePropertyChangedEvent();
        }
    }

    private int _rssi;

    /// <summary>
    /// The setter raises no change notification, so a bound view does not refresh when SetDevice
    /// writes it.
    /// </summary>
    public int Rssi
    {
        get => _rssi;
        set
        {
            _rssi = value;
        }
    }

    public string ButtonText
    {
        get => _buttonText;
        set { _buttonText = value; RaisePropertyChangedEvent(nameof(ButtonText)); }
    }

    /// <summary>
    /// Stored in StateHelper so later pages read the same scanned tag.
    /// </summary>
    public BeaconData BeaconInformation
    {
        get => StateHelper.BeaconInformation;
        set { StateHelper.BeaconInformation = value; RaisePropertyChangedEvent(); }
    }

    private bool _hasShowSuccesLabel;
    public FormattedString _averagePrice;
    /// <summary>
    /// Setting this also rewrites ButtonText: true gives the translated Continue, false gives
    /// "Scan". Scan compares ButtonText with that text to decide whether to show "Scanning...".
    /// </summary>
    public bool HasShowSuccesLabel
    {
        get => _hasShowSuccesLabel;
        set { _hasShowSuccesLabel = value; ButtonText = _hasShowSuccesLabel ? Translator.Translate("Continue") : "Scan"; RaisePropertyChangedEvent(); }
    }

    public string SuccessFailureText
    {
        get => successFailureText;
        set { successFailureText = value; RaisePropertyChangedEvent(); }
    }

    public string ResultHeading
    {
        get => resultHeading;
        set { resultHeading = value; RaisePropertyChangedEvent(); }
    }

    public TagActivationState TagActivationState
    {
        get => TagActivationService.State;
        set => TagActivationService.State = value;
    }

    /// <summary>
    /// Starts transmitting a payload built from a fixed string and the current UTC time. The
    /// callback runs for each received event until the service is stopped.
    /// </summary>
    private void StartTransmittingAndScanning()
    {
        Sentry.SentrySdk.CaptureMessage("Trying to scan Sylevex Tag.", Sentry.SentryLevel.Info);
        ReadOnlySpan<byte> beaconData = TagActivationService.GenerateBeaconData("1234567887654321", DateTime.UtcNow);
        TagActivationService.Start(beaconData, (eventData) =>
        {
            BeaconData decodedTag = TagActivationService.DecodeBeaconInfo(eventData);
            // Events that do not decode, or whose tag_message is false, return early, and scanning
            // continues.
            if (decodedTag == null || !decodedTag.Beacon.tag_message)
                return;
            TagActivationService.Vibrate();
            // SetBeaconInfo runs before BeaconInformation is set; through SetDevice it stops the
            // service and stores the tag.
            SetBeaconInfo(eventData);
            BeaconInformation = decodedTag;
            IsNextBusy = false;
            IsNextEnabled = true;
            Sentry.SentrySdk.CaptureMessage("Successfully scanned Sylevex Tag.", Sentry.SentryLevel.Info);
            // Both branches set HasShowSuccesLabel; only the heading differs, and search-only mode
            // drops the translated "First" prefix.
            if (SearchOnly)
            {
                ResultHeading = Translator.Translate("ScanSuccessful");
                HasShowSuccesLabel = true;
            }
            else
            {
                ResultHeading = Translator.Translate("First") + $"{Translator.Translate("ScanSuccessful")}";
                HasShowSuccesLabel = true;
            }
        });
    }

    private async Task GoBackPassData()
    {
        await NavigationService.NavigateToAsync("..",
            new Dictionary<string, object>()
            {
                {
                    "BeaconInformation",
                    BeaconInformation
                }
            }
        );
    }

    /// <summary>
    /// Decodes the event again and pairs the decoded beacon with the event's RSSI. Any exception
    /// from decoding or storing is swallowed, so the callback carries on.
    /// </summary>
    private void SetBeaconInfo(BeaconInfo eventData)
    {
        try
        {
            BeaconData decoded = TagActivationService.DecodeBeaconInfo(eventData);
            if (decoded != null && decoded.Beacon.tag_message)
            {
                SetDevice(new BeaconData
                {
                    Beacon = decoded.Beacon,
                    RSSI = eventData.Rssi
                });
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Marks the state TagFound, stops scanning, then records the tag and stores the beacon under
    /// the current installation id. The DetectedDevice assignment and vibration are queued to the
    /// main thread, so they may run after the following lines. The method contains no await, so it
    /// runs synchronously.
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
        // The service may be null when the constructor failed before assigning it.
        if (TagActivationService != null)
        {
            TagActivationService.StopBeaconService();
        }
    }
    #endregion

    /// <summary>
    /// A no-op here; this page advances through Scan instead.
    /// </summary>
    public override async Task Continue()
    {
    }
}
