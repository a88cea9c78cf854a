/*
 * Drives the customer-selection step. Picking an account records it in the shared StateHelper
 * state and controls the Next button. Continue turns that account into a new installation: it
 * stamps the user and account ids into StateHelper.SaveInstallation and asks InstallationHelper to
 * create the installation. Only when creation reports success does it save the installation with
 * this page's step name, load the device types into StateHelper for the next screen and navigate
 * there. The list properties raise change notifications only when they are reassigned, not when
 * their contents change.
 */
using System.Collections.ObjectModel;
using Galdelin.Domain.Responses;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Models;
using Galdelin.NewProofing.Services.Customer;
using Galdelin.NewProofing.Services.Navigation;
using Galdelin.NewProofing.ViewModels.Base;
using Microsoft.Extensions.Logging;

namespace Galdelin.NewProofing.ViewModels;

public class SelectCustomerViewModel : ViewModelBase
{
    #region Private Fields

    private List<BasicInfoResponse>? _accountModelList = [];
    private ObservableCollection<AccountListModel> _accountListName = [];
    /// <summary>
    /// Starts as an empty instance rather than null, so Continue can read SelectedAccount.UniqueId
    /// even before the user picks anything.
    /// </summary>
    private BasicInfoResponse _selectedAccount = new();
    private AccountListModel _selectedaccountListName = new();

    #endregion

    #region Constructors

    /// <summary>
    /// The logger is typed to HomeViewModel's category, and it is stored with the API service in
    /// the public readonly fields at the end of the class.
    /// </summary>
    public SelectCustomerViewModel(INavigationService navigationService, IApiService apiService,
        ILogger<HomeViewModel> logger, Interface.IDialogService dialogService) : base(navigationService, dialogService)
    {
        _apiService = apiService;
        _logger = logger;
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Runs the navigation through the base class's HandleAction and passes no parameter to the
    /// add-account page.
    /// </summary>
    private async Task AddAccount()
    {
       await HandleAction(async () =>
        {
            await NavigationService.NavigateToAsync("AddAccountPage", null);
        });
    }

    #endregion

    #region Public Overrides

    public override async Task Continue()
    {
        await HandleContinueAction(async () =>
        {
            // Next stays disabled while the awaits below run, so a second tap cannot start a
            // second creation.
            IsNextEnabled = false;
            // Guid.Parse throws when StateHelper.UserId is null or not in GUID format, which
            // leaves the handler before any API call is made.
            StateHelper.SaveInstallation.UserId = Guid.Parse(StateHelper.UserId!);
            StateHelper.SaveInstallation.AccountId = SelectedAccount.UniqueId;
            StateHelper.SaveInstallation.WhiteLabelId = null;

            // CreateInstallation reports success as a bool. When it returns false nothing is
            // saved, the page does not change and Next is re-enabled below.
            var created = await InstallationHelper.CreateInstallation(_apiService);
            if (created)
            {
                await InstallationHelper.SaveInstallation(_apiService, "SelectCustomerPage");

                // The device types are fetched before navigating because
                // SelectDeviceTypeViewModel.OnAppearing copies them from
                // StateHelper.SelectDeviceTypesModel.
                StateHelper.SelectDeviceTypesModel = await _apiService.GetDeviceTypes(StateHelper.IdToken);
                await NavigationService.NavigateToAsync("SelectDeviceTypePage");
            }
            IsNextEnabled = true;
        });
    }

    #endregion

    #region Public Properties

    public List<BasicInfoResponse>? AccountModelList
    {
        get => _accountModelList;
        set
        {
            _accountModelList = value;
            RaisePropertyChangedEvent();
        }
    }

    public ObservableCollection<AccountListModel> AccountListName
    {
        get => _accountListName;
        set
        {
            _accountListName = value;
            RaisePropertyChangedEvent();
        }
    }

    private bool _hasOpenDropDown;

    public bool HasOpenDropDown
    {
        get { return _hasOpenDropDown; }
        set
        {
            _hasOpenDropDown = value;
            RaisePropertyChangedEvent();
        }
    }

    private bool _hasClearSelection;

    public bool HasClearSelection
    {
        get { return _hasClearSelection; }
        set
        {
            _hasClearSelection = value;
            RaisePropertyChangedEvent();
        }
    }

    public BasicInfoResponse SelectedAccount
    {
        get => _selectedAccount;
        set
        {
            // This is a reference comparison, so assigning the same instance again skips the state
            // update and the notification.
            if (_selectedAccount != value)
            {
                _selectedAccount = value;
                // Next is enabled only while an account is assigned.
                IsNextEnabled = value != null;
                // Mirrors the choice into StateHelper so that later pages can read it.
                StateHelper.SelectedAccount = _selectedAccount;
                RaisePropertyChangedEvent();
            }
        }
    }

    public AccountListModel SelectedaccountListName
    {
        get => _selectedaccountListName;
        set
        {
            _selectedaccountListName = value;
            RaisePropertyChangedEvent();
        }
    }

    #endregion

    public readonly ILogger<HomeViewModel> _logger;
    public readonly IApiService _apiService;
}
