/*
 * Looks up the in-progress installation whose device serial number matches the entered or scanned
 * search text. It loads that installation into the shared StateHelper so the installation flow can
 * resume from it. The search runs on navigation to the page when text is present, when a beacon
 * arrives as a query property, or through SearchDeviceCommand. A hit fills SearchResults,
 * HasDevice and IsNextEnabled, and copies installation, device, object, account and field values
 * into StateHelper.SaveInstallation. Continue then relies on the cached latestInstallation to set
 * the installation id and move to the device information page, while ScanTag opens the tag scanner
 * in search-only mode.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Galdelin.Domain.Data.Filter;
using Galdelin.Domain.Enums;
using Galdelin.Domain.Requests.Installations;
using Galdelin.Domain.Requests.Objects;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Views;
using Galdelin.NewProofing.Interface;
using Galdelin.NewProofing.Models;
using Galdelin.NewProofing.Services.Customer;
using Galdelin.NewProofing.Services.Navigation;
using Microsoft.Extensions.Logging;
using System.Text.Json;
using Galdelin.NewProofing.Sylevex.Model;
using Galdelin.NewProofing.ViewModels.Base;
using CommunityToolkit.Mvvm.Input;
using Galdelin.NewProofing.Extensions;
using Galdelin.Domain.Requests.Accounts.Objects;
using Galdelin.Domain.Requests.Fields;
using Galdelin.Domain.WorkingHours;
using Galdelin.Domain.Responses.WorkingHours;
using Galdelin.Domain.Responses.Fields;
using Galdelin.Domain.Responses.Installations;
using Galdelin.Domain.Responses.Objects;

namespace Galdelin.NewProofing.ViewModels;

/// <summary>
/// Shell navigation query keys map onto properties here: "IsExistingUnit" sets the inherited
/// IsExistingUnitPage, and "BeaconInformation" sets BeaconInformation, whose setter starts a
/// search.
/// </summary>
[QueryProperty(nameof(IsExistingUnitPage), "IsExistingUnit")]
[QueryProperty(nameof(BeaconInformation), "BeaconInformation")]
public class SearchInstallationsViewModel : BaseSearchDeviceViewModel
{
    /// <summary>
    /// Holds the installation found by the last successful search and is set to null on a miss or
    /// failure; Continue only navigates when it is non-null.
    /// </summary>
    private InstallationResponse latestInstallation;

    /// <summary>
    /// Each read of this property builds a new Command, and Execute does not await its async
    /// lambda, so callers such as the BeaconInformation setter return before the search finishes.
    /// </summary>
    public Command SearchDeviceCommand => new Command(async () => await SearchInstallations());
    public Command OnAppearingCommand => new Command(() => OnAppearing());

    public RelayCommand<object> OnNavigatedToCommand => new RelayCommand<object>(OnNavigatedTo);
    private void OnAppearing()
    {

    }

    /// <summary>
    /// Re-runs the search when SearchText is not the empty string; a null SearchText also passes
    /// this check, but SearchInstallations then returns without searching.
    /// </summary>
    private void OnNavigatedTo(object args)
    {
        if (SearchText != "")
        {
            SearchDeviceCommand?.Execute(this);
        }
    }

    public SearchInstallationsViewModel(INavigationService navigationService, IApiService apiService, ILogger<SearchInstallationsViewModel> logger, IDialogService dialogService) : base(navigationService, apiService, logger, dialogService)
    {
        _logger = logger;
    }
    private ILogger<SearchInstallationsViewModel> _logger;

    private BeaconData _BeaconInformation = null;
    public BeaconData BeaconInformation
    {
        get => _BeaconInformation;
        // A non-null beacon copies its id into SearchText and starts the search; when Beacon is
        // null, SearchText becomes null and the triggered search does nothing. The catch only sees
        // exceptions thrown before the async search yields.
        set
        {
            try
            {
                _BeaconInformation = value;
                if (value != null)
                {
                    SearchText = value.Beacon?.id;
                    SearchDeviceCommand?.Execute(this);
                }

            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Search installations on Back setting Sylevex tag ID");
            }

        }
    }

    /// <summary>
    /// Runs only for non-empty SearchText. Errors in the lookup or in the state copying land in the
    /// catch, which logs them and resets HasDevice, IsNextEnabled, IsBusy and latestInstallation.
    /// </summary>
    public async Task SearchInstallations()
    {
        try
        {
            if (!string.IsNullOrEmpty(SearchText))
            {
                IsBusy = true;

                // Asks for at most one installed device whose serial number equals SearchText
                // exactly and whose installation status is in progress, so the result holds zero
                // or one row.
                var searchParams = new InstallationSearchParams
                {
                    ShowOnlyInstalledDevices = true,
                    Where = new List<WhereClause>()
                    {
                        new WhereClause()
                        {
                            Field = "Device.SerialNumber",
                            Value = SearchText,
                            Type = EFilterType.ExactValue
                        },
                        new WhereClause()
                        {
                            Field = "Status",
                            Value = EInstallationStatus.IN_PROGRESS
                        }
                    },
                    Page = 1,
                    ItemsPerPage = 1
                };

                var result = await _apiService.GetInstallationsByDeviceSerialNumber(
                    StateHelper.IdToken,
                    searchParams);


                // A RowCount above zero counts as a hit; First takes the single row requested
                // through ItemsPerPage = 1.
                if (result != null && result.RowCount > 0)
                {
                    latestInstallation = result.Results.First();
                    StateHelper.ResumeInstallation = latestInstallation;

                    var deviceType = latestInstallation.DeviceType;
                    var deviceResponse = latestInstallation.Device;

                    var searchDevice = new SearchDevice()
                    {
                        UniqueId = deviceResponse.UniqueId.ToString(),
                        Name = deviceResponse.Name,
                        SerialNumber = deviceResponse.SerialNumber,
                        DeviceType = new()
                    };

                    if (deviceType != null)
                    {
                        searchDevice.DeviceType.Name = deviceType.Name;
                        searchDevice.DeviceType.ImageURL = deviceType.ImageURL;
                    }

                    HasDevice = true;
                    IsNextEnabled = true;

                    StateHelper.OldDeviceId = deviceResponse.UniqueId;

                    // The results become a one-item list holding the mapped device, which is also
                    // stored below as StateHelper.SelectedDevice.
                    SearchResults = new ObservableCollection<SearchDevice>([searchDevice]);
                    StateHelper.SelectedObject = latestInstallation.Object;
                    // The selected account is the object's invoice owner when one exists,
                    // otherwise the installation's own account; SelectedAccount and
                    // SaveInstallation.AccountId both follow the same choice.
                    if (latestInstallation.Object?.InvoiceOwner != null)
                    {
                        StateHelper.SelectedAccount = latestInstallation.Object?.InvoiceOwner?.MapToBasicInfoResponse();
                        StateHelper.SaveInstallation.AccountId = StateHelper.SelectedAccount?.UniqueId;
                    }
                    else
                    {
                        StateHelper.SaveInstallation.AccountId = latestInstallation.Account?.UniqueId;
                        StateHelper.SelectedAccount = latestInstallation.Account?.MapToBasicInfoResponse();
                    }
                    StateHelper.SelectObjectTypesModel = latestInstallation?.Object?.ObjectType;
                    StateHelper.SelectServiceModel = latestInstallation?.Object?.Service;
                    // A device type already chosen earlier in the flow is kept; the installation's
                    // type only fills it when none is set.
                    if (StateHelper.SelectedDeviceType == null)
                    {
                        StateHelper.SelectedDeviceType = deviceType;
                    }

                    StateHelper.SelectedDevice = SearchResults?[0];
                    StateHelper.SaveInstallation.Name = latestInstallation.Name;
                    StateHelper.SaveInstallation.UniqueId = latestInstallation.UniqueId;
                    StateHelper.SaveInstallation.UserId = latestInstallation.UserId;
                    // The resumed save is marked as sitting at the device search step with a NEW
                    // installation type, and CreateAccountRequest is reset to null, dropping any
                    // request left from earlier in the flow.
                    StateHelper.SaveInstallation.CurrentStep = nameof(SearchDevicePage);
                    StateHelper.SaveInstallation.DeviceTypeId = latestInstallation.DeviceType?.UniqueId;
                    StateHelper.SaveInstallation.DeviceId = latestInstallation.Device?.UniqueId;
                    StateHelper.SaveInstallation.ObjectTypeId = latestInstallation.ObjectType?.UniqueId;
                    StateHelper.SaveInstallation.ServiceId = latestInstallation.Service?.UniqueId;
                    StateHelper.SaveInstallation.ObjectId = latestInstallation.Object?.UniqueId;
                    if (latestInstallation.Object != null)
                    {
                        StateHelper.SaveInstallation.ObjectRequest = CreateObjectRequest(latestInstallation.Object);
                    }

                    StateHelper.SaveInstallation.InstallationType = EInstallationType.NEW;
                    StateHelper.SaveInstallation.PreviousDeviceId = latestInstallation.PreviousDeviceId;

                    StateHelper.SaveInstallation.CreateAccountRequest = null;
                    StateHelper.InstallationInformation = latestInstallation.InstallationInformation;

                    // InstallationTestId comes from the first information entry's installation id;
                    // an empty list leaves the previous value in place.
                    if (latestInstallation.InstallationInformation.Count > 0)
                    {
                        StateHelper.SaveInstallation.InstallationTestId = latestInstallation.InstallationInformation[0].InstallationUniqueId;
                    }

                    // Splits the saved field values by information type into three dictionaries
                    // keyed by the field UniqueId as a string, and skips entries of any other
                    // type. A second entry with the same field id within one type makes
                    // Dictionary.Add throw, which sends control to the catch. When the list is
                    // empty, the three SaveInstallation dictionaries keep their earlier values.
                    if (latestInstallation.InstallationInformation.Any())
                    {
                        var objInformation = new Dictionary<string, object>();
                        var serviceInformation = new Dictionary<string, object>();

                        var installationInformation = new Dictionary<string, object>();


                        var objFields = new List<FieldResponse>();
                        var serviceFields = new List<FieldResponse>();
                        var installationFields = new List<FieldResponse>();

                        foreach (var item in latestInstallation.InstallationInformation)
                        {
                            if (item.InformationType == EInstallationInfoType.OBJECT)
                            {
                                var field = new FieldResponse
                                {
                                    Label = item.FieldLabel,
                                    UniqueId = item.FieldUniqueId
                                };
                                objInformation.Add(item.FieldUniqueId.ToString(), item.Value);

                                objFields.Add(field);
                            }
                            else if (item.InformationType == EInstallationInfoType.SERVICE)
                            {
                                var field = new FieldResponse
                                {
                                    Label = item.FieldLabel,
                                    UniqueId = item.FieldUniqueId
                                };
                                serviceInformation.Add(item.FieldUniqueId.ToString(), item.Value);

                                serviceFields.Add(field);
                            }
                            else if (item.InformationType == EInstallationInfoType.INSTALLATION)
                            {
                                var field = new FieldResponse
                                {
                                    Label = item.FieldLabel,
                                    UniqueId = item.FieldUniqueId
                                };
                                installationInformation.Add(item.FieldUniqueId.ToString(), item.Value);

                                installationFields.Add(field);
                            }
                        }

                        StateHelper.SaveInstallation.ObjectInformation = objInformation;
                        StateHelper.SaveInstallation.ServiceInformation = serviceInformation;
                        StateHelper.SaveInstallation.InstallationInformation = installationInformation;
                    }
                }
                else
                {
                    // A miss clears the cached installation so Continue does nothing, and disables
                    // Next.
                    latestInstallation = null;
                    HasDevice = false;
                    IsNextEnabled = false;
                }

                IsBusy = false;
            }

        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Device/Installation_SearchViewModel OnAppearing " + ex.StackTrace);
            IsBusy = false;
            HasDevice = false;
            latestInstallation = null;
            IsNextEnabled = false;
        }
    }

    /// <summary>
    /// Rebuilds an UpdateObjectRequest from an object read back from the server; the result is
    /// stored as SaveInstallation.ObjectRequest. Owner references are reduced to their UniqueIds
    /// and are only set when the owner is present.
    /// </summary>
    private UpdateObjectRequest CreateObjectRequest(ObjectResponse receivedResponse)
    {
        var request = new UpdateObjectRequest();

        if (receivedResponse.AlarmOwner != null)
        {
            request.AlarmOwnerId = receivedResponse.AlarmOwner.UniqueId;
        }

        request.ANumber = receivedResponse.ANumber;
        request.Comments = receivedResponse.Comments;
        request.HasCustomAlarmConfiguration = receivedResponse.HasCustomAlarmConfiguration;

        if (receivedResponse.InvoiceOwner != null)
        {
            request.InvoiceOwnerId = receivedResponse.InvoiceOwner.UniqueId;
        }

        request.IsWorkingHoursOverriden = receivedResponse.IsWorkingHoursOverriden;

        // Metadata entries without a Field are dropped, and the rest become field id and value
        // pairs.
        if (receivedResponse.Metadata?.Count() > 0)
        {
            var metadata = receivedResponse.Metadata
            .Where(x => x.Field != null)
            .Select(x => new DynamicFieldValue(x.Field.UniqueId, x.Value))
            .ToList();

            request.Metadata = metadata;
        }

        request.Mileage = receivedResponse.Mileage;
        request.MultiviewerName = receivedResponse.MultiviewerName;
        request.Name = receivedResponse.Name;

        // Nine notification settings are read by name, and TryGetValue leaves a missing key at its
        // type's default. The constructor takes them in a different order from these lookups:
        // geofence in, geofence out, their outside-working-hours forms, ignition on, ignition off,
        // low fuel, new trip, then end-trip reminder. Argument order therefore matters when adding
        // a setting.
        if (receivedResponse.Notifications?.Count > 0)
        {
            receivedResponse.Notifications.TryGetValue("IgnitionOn", out var ignitionOn);
            receivedResponse.Notifications.TryGetValue("LowFuel", out var lowFuel);
            receivedResponse.Notifications.TryGetValue("GeofenceOut", out var geofenceOut);
            receivedResponse.Notifications.TryGetValue("GeofenceIn", out var geofenceIn);
            receivedResponse.Notifications.TryGetValue("GeofenceOutOutsideWorkingHours", out var GeofenceOutOutsideWorkingHours);
            receivedResponse.Notifications.TryGetValue("GeofenceInOutsideWorkingHours", out var GeofenceInOutsideWorkingHours);
            receivedResponse.Notifications.TryGetValue("IgnitionOff", out var IgnitionOff);
            receivedResponse.Notifications.TryGetValue("NewTripStarted", out var NewTripStarted);
            receivedResponse.Notifications.TryGetValue("PrivateOrBusinessEndTripReminder", out var PrivateOrBusinessEndTripReminder);

            request.Notifications = new NotificationConfigurationInfo(geofenceIn, geofenceOut, GeofenceInOutsideWorkingHours, GeofenceOutOutsideWorkingHours, ignitionOn, IgnitionOff, lowFuel, NewTripStarted, PrivateOrBusinessEndTripReminder);
        }

        request.ObjectTypeId = receivedResponse.ObjectType.UniqueId;

        request.ReminderEmail = receivedResponse.ReminderEmail;
        request.ReminderName = receivedResponse.ReminderName;
        request.RemindersForEvery = receivedResponse.RemindersForEvery;
        request.RemindersFrom = receivedResponse.RemindersFrom;
        request.UniqueId = receivedResponse.UniqueId;

        request.UniqueId = receivedResponse.UniqueId;

        // Each user link is reduced to its account and user UniqueIds.
        if (receivedResponse.Users != null)
        {
            request.Users = receivedResponse.Users.Select(x => new AccountUserLinkInfo(x.Account.UniqueId, x.User.UniqueId)).ToList();
        }

        // Working hours are copied day by day into a new schedule only when at least one entry
        // exists; otherwise WorkingHours is left unset.
        if (receivedResponse.WorkingHours?.Count > 0)
        {
            var workingHourSchedule = new WorkingHoursScheduleInfo();

            workingHourSchedule.WorkingHoursSchedule = receivedResponse.WorkingHours.Select(x => new WorkingHoursInfo()
            {
                DayOfWeek = x.DayOfWeek,
                EndTime = x.EndTime,
                StartTime = x.StartTime
            }).ToList();

            request.WorkingHours = workingHourSchedule;
        }

        // Parses the stored text case-insensitively into EWorkingHoursType, so a lowercase member
        // name maps to the same member. Text matching no member makes Enum.Parse throw, and the
        // exception reaches the catch in SearchInstallations.
        if (!string.IsNullOrEmpty(receivedResponse.WorkingHoursType))
        {
            request.WorkingHoursType = Enum.Parse<EWorkingHoursType>(receivedResponse.WorkingHoursType, true);
        }

        return request;

    }

    /// <summary>
    /// Next is disabled while navigating and re-enabled in finally, even when navigation throws.
    /// With no cached installation, nothing happens beyond toggling Next. The service model is read
    /// again from the installation's object before moving to the device information page.
    /// </summary>
    public override async Task Continue()
    {
        await HandleContinueAction(async () =>
        {

            IsNextEnabled = false;
            try
            {
                if (latestInstallation != null)
                {
                    StateHelper.InstallationId = latestInstallation.UniqueId;
                    if (latestInstallation.Object != null)
                    {
                        StateHelper.SelectServiceModel = latestInstallation.Object.Service;
                    }
                    await NavigationService.NavigateToAsync(nameof(DeviceInformationPage));
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                IsNextEnabled = true;
            }
        });
    }

    /// <summary>
    /// Opens the tag scanner with SearchOnly set to true.
    /// </summary>
    public override async Task ScanTag()
    {
        await NavigationService.NavigateToAsync(nameof(ScanSylevexTagPage), new Dictionary<string, object> { { "SearchOnly", true } });
    }
}
