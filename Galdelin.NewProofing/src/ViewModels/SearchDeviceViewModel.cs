/*
 * View model for finding a device by serial number within the selected device type, then saving
 * the installation and moving to the next page. SearchDevice fills SearchResults with at most one
 * device and writes its id into StateHelper.SaveInstallation. Continue relies on that result: it
 * saves the installation, then picks the next page from the installation type, IsExistingUnitPage
 * and whether a service is already chosen.
 */
namespace Galdelin.NewProofing.ViewModels;

using Galdelin.Domain.Data.Filter;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galdelin.Domain.Responses.DeviceTypes;
using Galdelin.NewProofing.Enums;
using Galdelin.NewProofing.ViewModels;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Models;
using Galdelin.NewProofing.Interface;
using Galdelin.NewProofing.Services;
using Galdelin.NewProofing.Services.Customer;
using Galdelin.NewProofing.Services.Navigation;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Galdelin.NewProofing.ViewModels.Base;
using Microsoft.Extensions.Logging;

/// <summary>
/// Bound from the query key "IsExistingUnit" rather than the property name.
/// </summary>
[QueryProperty(nameof(IsExistingUnitPage), "IsExistingUnit")]
public class SearchDeviceViewModel : BaseSearchDeviceViewModel
{

    public Command SearchDeviceCommand => new Command(async () => await SearchDevice());
    public SearchDeviceViewModel(INavigationService navigationService,
    IApiService apiService,
    ILogger<SearchInstallationsViewModel> logger,
    IDialogService dialogService) : base(navigationService, apiService, logger, dialogService)
    {
    }

    public override async Task Continue()
    {
        // Next stays disabled while this runs and is re-enabled in the finally block even on
        // failure; exceptions are rethrown to HandleContinueAction.
        await HandleContinueAction(
            async () =>
            {
                IsNextEnabled = false;



                try
                {
                    StateHelper.SaveInstallation.UniqueId = StateHelper.InstallationId;
                    // Guid.Parse throws on a null or malformed UserId, so nothing is saved in that
                    // case.
                    StateHelper.SaveInstallation.UserId = Guid.Parse(StateHelper.UserId);
                    // Uses the first search result, which is null when SearchResults is null; on
                    // an empty collection the indexer throws.
                    StateHelper.SelectedDevice = SearchResults?[0];
                    // The installation is saved before any branch navigates, so every route leaves
                    // with the data stored.
                    await _apiService.SaveInstallation(StateHelper.IdToken, StateHelper.SaveInstallation);
                    if (StateHelper.InstallationType != InstallationType.Replace)
                    {

                        StateHelper.ObjectTypeList = await _apiService.GetObjects(StateHelper.IdToken);

                        // For a new or existing unit the object types are loaded first; an
                        // existing unit goes to DeviceInformationPage, otherwise to
                        // SelectObjectTypePage.
                        await NavigationService.NavigateToAsync(IsExistingUnitPage ? "DeviceInformationPage" : "SelectObjectTypePage");
                    }
                    else if (StateHelper.SaveInstallation.ServiceId == null || StateHelper.SaveInstallation.ServiceId == Guid.Empty)
                    {
                        List<Domain.Responses.Accounts.Services.AccountServiceResponse> services = await _apiService
                            .GetServices(StateHelper.IdToken);

                        // Keeps services with at least one subscription listing the selected
                        // device type. For example, a service whose Subscriptions is null is
                        // dropped, while one holding a subscription for type X is kept when X is
                        // selected.
                        StateHelper.ServicesList = [.. services.Where(x => x.Subscriptions != null
                            && x.Subscriptions.Any(y => y.DeviceTypes.Any(z =>
                            z?.Type == StateHelper.SelectedDeviceType.Type)))];

                        await NavigationService.NavigateToAsync("SelectServicePage");
                    }
                    else
                    {
                        await NavigationService.NavigateToAsync("InstallationInformationPage");
                    }
                }
                catch (Exception ex)
                {
                    throw;
                }
                finally
                {
                    IsNextEnabled = true;
                }
            }
        );
    }

    public async Task SearchDevice()
    {
        try
        {
            // An empty search text does nothing and leaves the earlier results as they were.
            if (!string.IsNullOrEmpty(SearchText))
            {
                IsBusy = true;
                SearchParams searchParams = new SearchParams
                {
                    Where = new List<WhereClause>
                    {
                        new WhereClause
                        {
                            // Two clauses: an exact serial number, and the selected device type's
                            // UniqueId with the default filter type. One page of one item is
                            // requested.
                            Field = "SerialNumber",
                            Value = SearchText,
                            Type = EFilterType.ExactValue
                        },
                                              new WhereClause
                        {
                            Field = "DeviceType.UniqueId",
                            Value = StateHelper.SelectedDeviceType?.UniqueId,
                           
                        }
                    },
                    Page = 1,
                    ItemsPerPage = 1
                };

                DeviceModel? response = await _apiService
                    .SearchDevice(StateHelper.IdToken, searchParams);

                // RowCount above zero counts as a match; the display entry takes its name and
                // image from the selected device type, not from the result.
                if (response != null && response.RowCount > 0)
                {
                    DeviceTypeResponse deviceType = StateHelper.SelectedDeviceType;

                    SearchDevice device = new SearchDevice
                    {
                        UniqueId = response.Results[0].UniqueId.ToString(),
                        Name = response.Results[0].Name,
                        SerialNumber = response.Results[0].SerialNumber,
                        DeviceType = new DeviceType
                        {
                            Name = deviceType.Name,
                            ImageURL = deviceType.ImageURL
                        }
                    };

                    HasDevice = true;
                    IsNextEnabled = true;

                    SearchResults = new System.Collections.ObjectModel.ObservableCollection<SearchDevice>
                {
                    device
                };
                    // The matched id is stored for Continue, and the current step is recorded as
                    // this page.
                    StateHelper.SaveInstallation.DeviceId = response.Results[0].UniqueId;
                    StateHelper.SaveInstallation.CurrentStep = "SearchDevicePage";
                }
                else
                {
                    HasDevice = false;
                    // Next is disabled when nothing is found and the previous results and device
                    // id are cleared; HasDevice false tells the view no device is shown.
                    IsNextEnabled = false;
                    SearchResults = new System.Collections.ObjectModel.ObservableCollection<SearchDevice>();
                    StateHelper.SaveInstallation.DeviceId = default;
                }
                IsBusy = false;
            }
        }
        catch (Exception ex)
        {
            // On an exception only the busy flag and HasDevice are reset; SearchResults and
            // IsNextEnabled keep their previous values.
            IsBusy = false;
            HasDevice = false;
        }
    }
}
