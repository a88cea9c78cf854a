/*
 * Looks up vehicle data for a typed license plate and hands the result to the shared StateHelper
 * for the object information step. SearchLicensePlate upper-cases NewInput and calls the API. On a
 * result, it fills SearchResults, a one-item SearchResultsList and the StateHelper fields, and
 * sets HasNoResult and IsNextEnabled to match. Continue then navigates to ObjectInformationPage.
 * OnAppearing resets the flags, and Disappearing replaces the results and input with fresh values.
 */
using System.Collections.ObjectModel;
using Galdelin.Domain.Data.Filter;
using Galdelin.Domain.Responses.ObjectTypes;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Views;
using Galdelin.NewProofing.Interface;
using Galdelin.NewProofing.Models;
using Galdelin.NewProofing.Services.Customer;
using Galdelin.NewProofing.Services.Navigation;
using Galdelin.NewProofing.ViewModels.Base;
using Microsoft.Extensions.Logging;

namespace Galdelin.NewProofing.ViewModels;

/// <summary>
/// The "IsSCM" navigation query key sets IsSCMPage.
/// </summary>
[QueryProperty(nameof(IsSCMPage), "IsSCM")]
public class SearchLicensePlateViewModel : ViewModelBase
{
    private ILogger<SearchLicensePlateViewModel> _logger;
    private readonly IApiService _apiService;

    public Command OnAppearingCommand => new Command(() => OnAppearing());
    public Command SearchLicensePlateCommand => new Command(async () => await SearchLicensePlate());
    public Command DisappearingCommand => new Command(() => Disappearing());

    public SearchLicensePlateViewModel(INavigationService navigationService, IApiService apiService, ILogger<SearchLicensePlateViewModel> logger, IDialogService dialogService) : base(navigationService, dialogService)
    {
        _apiService = apiService;
        _logger = logger;
    }

    private SearchLicensePlateModel _searchResults = new();
    private ObservableCollection<SearchLicensePlateModel> _searchResultsList = new();
    private string _newInput;
    private bool _hasNoResult;

    public void OnAppearing()
    {
        HasNoResult = false;
        IsNextEnabled = false;
    }

    /// <summary>
    /// IsBusy is cleared in finally on every path. Input is upper-cased before the request, so
    /// "ab12cd" is sent as "AB12CD". Empty input sends nothing and leaves HasNoResult false. A null
    /// NewInput makes Any throw, which lands in the catch and shows the no-result state.
    /// </summary>
    public async Task SearchLicensePlate()
    {
        IsBusy = true;
        HasNoResult = false;

        try
        {
            if (NewInput.Any())
            {
                SearchResults = await _apiService.SearchLicensePlate(StateHelper.IdToken, NewInput.ToUpper());

                if (SearchResults != null)
                {
                    StateHelper.SearchLicensePlateModel = SearchResults;
                    // SelectedObjectName falls back to an empty string when the result has no
                    // Model.
                    StateHelper.SelectedObjectName = SearchResults.Model ?? "";

                    // The list is cleared first so it only ever shows the latest result.
                    SearchResultsList.Clear();
                    SearchResultsList.Add(SearchResults);

                    HasNoResult = false;
                    IsNextEnabled = true;
                }
                else
                {
                    HasNoResult = true;
                    IsNextEnabled = false;
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "SearchLicensePlate method exception");
            IsBusy = false;
            HasNoResult = true;
            IsNextEnabled = false;
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Next is disabled during navigation and enabled again once navigation completes.
    /// </summary>
    public override Task Continue()
    {
        return HandleAction(async () =>
        {
            IsNextEnabled = false;
            await NavigationService.NavigateToAsync(nameof(ObjectInformationPage));
            IsNextEnabled = true;
        });
    }

    /// <summary>
    /// Assigns new instances through the setters so bindings get change notifications, and empties
    /// the input.
    /// </summary>
    private void Disappearing()
    {
        SearchResults = new SearchLicensePlateModel();
        SearchResultsList = new ObservableCollection<SearchLicensePlateModel>();
        NewInput = string.Empty;
    }

    public SearchLicensePlateModel SearchResults
    {
        get => _searchResults;
        set
        {
            _searchResults = value;
            RaisePropertyChangedEvent(nameof(SearchResults));
        }
    }
    public ObservableCollection<SearchLicensePlateModel> SearchResultsList
    {
        get => _searchResultsList;
        set
        {
            _searchResultsList = value;
            RaisePropertyChangedEvent(nameof(SearchResultsList));
        }
    }

    public string NewInput
    {
        get => _newInput;
        set
        {
            _newInput = value;
            RaisePropertyChangedEvent(nameof(NewInput));
        }
    }
    public bool HasNoResult
    {
        get => _hasNoResult;
        set
        {
            _hasNoResult = value;
            RaisePropertyChangedEvent(nameof(HasNoResult));
        }
    }

    private bool _IsSCMPage = false;
    public bool IsSCMPage
    {
        get => _IsSCMPage;
        set
        {
            _IsSCMPage = value;
            RaisePropertyChangedEvent(nameof(IsSCMPage));
        }
    }
}
