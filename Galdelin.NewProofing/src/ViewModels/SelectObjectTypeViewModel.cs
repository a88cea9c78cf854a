/*
 * Drives the object-type step. OnAppearing fills SearchResults from StateHelper.ObjectTypeList.
 * Choosing a type stores it in StateHelper, resets the license plate search model, rebuilds the
 * field label list and records whether any field has type NL_LICENSE_PLATE. Continue writes the
 * object type id and step name into the shared installation and saves it. It then navigates to the
 * license plate search page when such a field exists, otherwise to the object information page.
 */
using System.Collections.ObjectModel;
using Galdelin.Domain.Enums;
using Galdelin.Domain.Requests;
using Galdelin.Domain.Responses;
using Galdelin.Domain.Responses.ObjectTypes;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Services.Customer;
using Galdelin.NewProofing.Services.Navigation;
using Galdelin.NewProofing.ViewModels.Base;
using CommunityToolkit.Mvvm.ComponentModel;
using System.Threading.Tasks;

namespace Galdelin.NewProofing.ViewModels;

public partial class SelectObjectTypeViewModel : ViewModelBase
{
    #region Private Fields
    /// <summary>
    /// Set by the SelectedObjectType setter and read by Continue to choose the next page.
    /// </summary>
    public bool hasLicensePlate;
    private readonly IApiService _apiService;
    private ObservableCollection<ObjectTypeResponse>? _searchResults = [];
    /// <summary>
    /// The toolkit generates the HasResult property from this field, and the selection setter
    /// assigns it.
    /// </summary>
    [ObservableProperty]
    public bool hasResult;

    private ObjectTypeResponse? _selectedObjectType;
    /// <summary>
    /// Each read builds a new Command that calls OnAppearing synchronously.
    /// </summary>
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
    #endregion

    #region Constructors

    public SelectObjectTypeViewModel(INavigationService navigationService, IApiService apiService,
        Interface.IDialogService dialogService) : base(navigationService, dialogService)
    {
        _apiService = apiService;
    }

    #endregion

    public void OnAppearing()
    {
        // Enables Next when a type was stored earlier in StateHelper, for example when the user
        // returns to this page.
        IsNextEnabled = StateHelper.SelectObjectTypesModel != null;
        // When ObjectTypeList is null, SearchResults keeps its previous contents.
        if (StateHelper.ObjectTypeList != null)
        {
            SearchResults = new ObservableCollection<ObjectTypeResponse>(StateHelper.ObjectTypeList);
        }
    }
    #region Public Overrides

    public override async Task Continue()
    {
        await HandleContinueAction(async () =>
        {
            IsNextEnabled = false;
            try
            {
                // SelectedObjectType is null until a type is picked in this instance, and reading
                // UniqueId then throws into the catch.
                StateHelper.SaveInstallation.ObjectTypeId = SelectedObjectType.UniqueId;
                StateHelper.SaveInstallation.CurrentStep = "SelectObjectTypePage";
               await _apiService.SaveInstallation(StateHelper.IdToken, StateHelper.SaveInstallation);
                // The hasLicensePlate value from the last selection decides the route.
                await NavigationService.NavigateToAsync(hasLicensePlate ? "SearchLicensePlatePage" : "ObjectInformationPage");

            }
            catch (Exception)
            {
                // Rethrows so HandleContinueAction receives the error, while finally still
                // re-enables Next.
                throw;
            }
            finally
            {
                IsNextEnabled = true;
            }
        });
    }

    #endregion
    #region Public Properties
    public ObservableCollection<ObjectTypeResponse>? SearchResults
    {
        get => _searchResults;
        set
        {
            _searchResults = value;
            RaisePropertyChangedEvent();
        }
    }

    public ObjectTypeResponse? SelectedObjectType
    {
        get => _selectedObjectType;
        set
        {
            // Null assignments are ignored, so this setter cannot clear a selection.
            if (value != null)
            {
                _selectedObjectType = value;
                StateHelper.SelectObjectTypesModel = value;
                IsNextEnabled = true;
                hasLicensePlate = value.Fields.Any(x => x.FieldType == EFieldType.NL_LICENSE_PLATE);
                // A fresh model is assigned so that a previous license plate search does not carry
                // over to the new type.
                StateHelper.SearchLicensePlateModel = new();
                // The collection is cleared and refilled in place, so a bound view keeps the same
                // instance and receives per-item changes. For example, fields labelled A and B
                // give [A, B] and HasResult true, while a type with no fields gives an empty list
                // and false.
                DynamicLabelList.Clear();
                foreach (var item in value.Fields)
                {
                    DynamicLabelList.Add(item.Label);
                }
                HasResult = DynamicLabelList.Any();
                RaisePropertyChangedEvent();
            }
        }
    }

    private ObservableCollection<string> _dynamicList = [];

    public ObservableCollection<string> DynamicLabelList
    {
        get => _dynamicList;
        set
        {
            _dynamicList = value;
            RaisePropertyChangedEvent();
        }
    }
    #endregion
}
