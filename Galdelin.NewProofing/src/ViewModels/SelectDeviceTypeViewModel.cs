/*
 * Lists the device types loaded earlier into StateHelper.SelectDeviceTypesModel. When the user
 * picks one from a ListView, the handler records the type in the shared installation, starts
 * saving it and navigates to a page chosen by the device's type. CanNavigate feeds the CanExecute
 * of the selection command: it is cleared when handling starts and restored in finally, so further
 * selections are refused while one is in progress. Continue does nothing, so selecting an item is
 * the only way forward from this page.
 */
using System.Collections.ObjectModel;
using Galdelin.Domain.Enums;
using Galdelin.Domain.Requests;
using Galdelin.Domain.Responses;
using Galdelin.Domain.Responses.DeviceTypes;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Helpers.Validators.Rules;
using Galdelin.NewProofing.Models;
using Galdelin.NewProofing.Services.Customer;
using Galdelin.NewProofing.Services.Navigation;
using Galdelin.NewProofing.ViewModels.Base;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;

namespace Galdelin.NewProofing.ViewModels;

public class SelectDeviceTypeViewModel : ViewModelBase
{
    #region Private Fields
    private readonly IApiService _apiService;
    private ObservableCollection<DeviceTypeResponse>? _searchResults = [];
    /// <summary>
    /// Not initialised, so PicturesModels returns null until something assigns it.
    /// </summary>
    private List<DevicePicturesModel> _picturesModels;

    /// <summary>
    /// Each read of this property builds a new Command that wraps OnAppearing.
    /// </summary>
    public Command OnAppearingCommand
    {
        get
        {
            return new Command(async () =>
            {
                await OnAppearing();
            });
        }
    }
    bool _canNavigate = true;
    /// <summary>
    /// A new RelayCommand is created on each read, and its CanExecute checks CanNavigate at the
    /// moment it is queried.
    /// </summary>
    public RelayCommand<object> SelectedProviderChanged => new RelayCommand<object>(ItemSelected, p => CanNavigate);

    public bool CanNavigate
    {
        get => _canNavigate;
        set => SetProperty(ref _canNavigate, value);
    }

    #endregion

    #region Constructors

    public SelectDeviceTypeViewModel(INavigationService navigationService, IApiService apiService,
        Interface.IDialogService dialogService) : base(navigationService, dialogService)
    {
        _apiService = apiService;
    }
    /// <summary>
    /// Contains no await, so it completes synchronously. The ObservableCollection constructor
    /// throws ArgumentNullException when the stored list is null, and the catch only resets IsBusy.
    /// </summary>
    public async Task OnAppearing()
    {
        IsBusy = true;
        try
        {
            // Assigning an empty collection first raises one change for an empty list before the
            // filled copy replaces it.
            SearchResults = [];
            SearchResults = new ObservableCollection<DeviceTypeResponse>(StateHelper.SelectDeviceTypesModel);
            IsBusy = false;
        }
        catch (Exception e)
        {
            IsBusy = false;
        }
    }
    #endregion

    public async void ItemSelected(object sender)
    {
        try
        {
            CanNavigate = false;
            if (sender != null)
            {
                // The sender must be a ListView. If the selected item is not a DeviceTypeResponse,
                // "as" yields null, and the next lines throw into the catch below.
                var deviceType = ((ListView)sender).SelectedItem as DeviceTypeResponse;
                StateHelper.SelectedDeviceType = deviceType;
                StateHelper.SaveInstallation.DeviceTypeId = deviceType.UniqueId;
                StateHelper.SaveInstallation.CurrentStep = "SelectDeviceTypePage";

                // The save is started but not awaited until after navigation, so it runs while the
                // page changes. Its failure surfaces at the await below and lands in the catch.
                var saveTask = _apiService.SaveInstallation(StateHelper.IdToken, StateHelper.SaveInstallation);

                // A SylevexTag device is scanned; every other type goes to the device search.
                if (deviceType.Type == EDeviceType.SYLEVEX_ST2)
                {
                    await NavigationService.NavigateToAsync("ScanSylevexTagPage");
                }
                else
                {
                    await NavigationService.NavigateToAsync("SearchDevicePage");
                }

                await saveTask;
            }
        }
        catch (Exception)
        {
        }
        finally
        {
            // Runs on success, on an exception and on a null sender alike, so the command always
            // becomes usable again.
            CanNavigate = true;
        }
    }

    public override async Task Continue()
    {
    }
    #region Properties

    public ObservableCollection<DeviceTypeResponse>? SearchResults
    {
        get => _searchResults;
        set
        {
            _searchResults = value;
            RaisePropertyChangedEvent();
        }
    }

    public List<DevicePicturesModel> PicturesModels
    {
        get => _picturesModels;
        set
        {
            _picturesModels = value;
            RaisePropertyChangedEvent();
        }
    }
    #endregion
}
