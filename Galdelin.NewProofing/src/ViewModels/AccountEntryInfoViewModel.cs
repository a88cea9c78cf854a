/*
 * Shows a claimed account passed in through navigation and, on Continue, registers an installation
 * for it before moving on to device-type selection. The account arrives through the query
 * property, whose setter enables the Next button. Continue copies the account's name and id into
 * shared StateHelper state and creates and saves the installation through InstallationHelper. It
 * then fetches device types and navigates. Any exception is logged, and the busy and enabled flags
 * are reset afterwards.
 */
using Galdelin.Domain.Responses.Accounts;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Interface;
using Galdelin.NewProofing.Resources;
using Galdelin.NewProofing.Services.Customer;
using Galdelin.NewProofing.Services.Navigation;
using Galdelin.NewProofing.ViewModels.Base;
using Microsoft.Extensions.Logging;

namespace Galdelin.NewProofing.ViewModels;
/// <summary>
/// A navigation parameter keyed "ClaimAccountResponse" is assigned to the property of that name,
/// which runs its setter.
/// </summary>
[QueryProperty(nameof(ClaimAccountResponse), nameof(ClaimAccountResponse))]
public class AccountEntryInfoViewModel : ViewModelBase
{
    private readonly IApiService _apiService;
    private ClaimAccountResponse _ClaimAccountResponse;
    public readonly ILogger<AccountEntryInfoViewModel> _logger;
    public AccountEntryInfoViewModel(INavigationService navigationService, IApiService apiService, ILogger<AccountEntryInfoViewModel> logger, IDialogService dialogService) : base(navigationService, dialogService)
    {
        _logger = logger;
        _apiService = apiService;

    }
    public ClaimAccountResponse ClaimAccountResponse
    {
        get => _ClaimAccountResponse;
        set
        {
            IsNextEnabled = true;
            _ClaimAccountResponse = value;
            RaisePropertyChangedEvent(nameof(ClaimAccountResponse));
        }
    }

    public override async Task Continue()
    {
        await HandleContinueAction(async () =>
        {
            IsNextEnabled = false;
            IsNextBusy = true;
            try
            {
                StateHelper.SelectedAccount = new()
                {
                    Name = _ClaimAccountResponse.Name,
                    UniqueId = _ClaimAccountResponse.UniqueId
                };
                // Guid.Parse throws if StateHelper.UserId is null or not a GUID; the catch below
                // logs it, and no installation is created.
                StateHelper.SaveInstallation.UserId = Guid.Parse(StateHelper.UserId);
                StateHelper.SaveInstallation.AccountId = ClaimAccountResponse.UniqueId;
                var result = await InstallationHelper.CreateInstallation(_apiService);
                // When creation reports false, nothing is saved or navigated, and the user stays
                // on this page with Next re-enabled by the finally block.
                if (result)
                {
                    await InstallationHelper.SaveInstallation(_apiService, "AccountEntryPage");
                    StateHelper.SelectDeviceTypesModel = await _apiService.GetDeviceTypes(StateHelper.IdToken);
                    await NavigationService.NavigateToAsync("SelectDeviceTypePage");
                }
                
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Create Installation AccountEntryInfoViewModel");
            }

            finally
            {
                IsNextBusy = false;
                IsNextEnabled = true;
            }
        });
    }
}
