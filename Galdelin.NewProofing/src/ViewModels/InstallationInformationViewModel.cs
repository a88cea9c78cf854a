/*
 * Collects the values typed into the device type's fields and saves them to the current
 * installation. A view fills DynamicEntryList and DynamicErrorLabelList with controls whose
 * StyleIds run Entry1, Entry2… and Error1, Error2…, in the same order as the device type's
 * non-data-point fields. HasValidationErrors pairs each entry with its field, shows the error
 * label of any empty entry and gathers the values. Continue saves the values through the API and
 * navigates on, and SetContinueState re-enables Next once no error label is showing.
 */
using Galdelin.Domain.Data.Filter;
using Galdelin.Domain.Responses;
using Galdelin.Domain.Responses.Devices;
using Galdelin.Domain.Responses.Fields;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Interface;
using Galdelin.NewProofing.Services.Customer;
using Galdelin.NewProofing.Services.Navigation;
using Galdelin.NewProofing.ViewModels.Base;
using Microsoft.Maui.Controls;
using System.Text.Json;

namespace Galdelin.NewProofing.ViewModels;

public class InstallationInformationViewModel : ViewModelBase
{
    #region Variables
    private readonly IApiService _apiService;
    public Command DisappearingCommand => new Command(async () => await Disappearing());
    private List<Entry> _dynamicEntryList = new List<Entry>();
    private List<Label> _dynamicErrorLabelList = new List<Label>();


    #endregion

    #region Constructor
    public InstallationInformationViewModel(INavigationService navigationService, IApiService apiService, IDialogService dialogService) : base(navigationService, dialogService)
    {
        _apiService = apiService;
        // Next starts enabled. Continue disables it while it works, and its finally block turns it
        // back on.
        IsNextEnabled = true;

    }


    #endregion



    #region Methods
    public override async Task Continue()
    {
        await HandleContinueAction(async () =>
        {
            IsNextEnabled = false;
            try
            {
                IsBusy = true;

                bool error = HasValidationErrors(out Dictionary<string, object> keyValuePairs);
                if (!error)
                {
                    // The values are stored as a JSON string keyed by field id. CurrentStep
                    // records this page, so a resumed installation reopens here.
                    StateHelper.SaveInstallation.InstallationInformation = JsonSerializer.Serialize(keyValuePairs);
                    StateHelper.SaveInstallation.CurrentStep = "InstallationInformationPage";
                    await _apiService.SaveInstallation(Helpers.StateHelper.IdToken, StateHelper.SaveInstallation);
                    // SylevexTag devices need activation before modules; every other type goes
                    // straight to modules.
                    if (StateHelper.SelectedDeviceType.Type == Domain.Enums.EDeviceType.SYLEVEX_ST2)
                    {
                        await HandleAction(async () =>
                        {
                            await NavigationService.NavigateToAsync("ActivateSylevexTagPage");
                        });
                    }
                    else
                    {
                        await HandleAction(async () =>
                        {
                            await NavigationService.NavigateToAsync("ModulesPage");
                        });
                    }
                    
                }
            }
            catch (Exception ex)
            {
                // Rethrown unchanged to the caller of this lambda. The finally block still
                // re-enables Next.
                throw;
            }
            finally
            {
                IsNextEnabled = true;
            }

        });

    }
    /// <summary>
    /// Entries are matched by position: the i-th entry must carry StyleId Entry{i}, and its text
    /// goes under the id of the i-th field whose IsDataPoint is false or null. An entry with any
    /// other StyleId still advances the counter but is skipped. The result checks every error
    /// label, including ones no entry touched. Example: Entry1 holding "12" and Entry2 holding ""
    /// give two pairs, hide Error1, show Error2, and return true.
    /// </summary>
    private bool HasValidationErrors(out Dictionary<string, object> keyValuePairs)
    {
        keyValuePairs = new Dictionary<string, object>();
        int i = 0;
        var deviceTypeFields = StateHelper.SelectedDeviceType.Fields.Where(x => x.IsDataPoint == false || x.IsDataPoint == null).ToList();
        foreach (var control in this.DynamicEntryList)
        {
            i++;
            if (control.StyleId == $"Entry{i}")
            {
                // deviceTypeFields[i-1] throws ArgumentOutOfRangeException when there are more
                // matching entries than non-data-point fields.
                keyValuePairs.Add(deviceTypeFields[i-1].UniqueId.ToString(), control.Text);
                if (DynamicErrorLabelList.Any(x => x.StyleId == $"Error{i}"))
                {
                    var errorLabel = DynamicErrorLabelList.FirstOrDefault(x => x.StyleId == $"Error{i}");
                    // The label shows only for null or empty text, so whitespace counts as filled.
                    errorLabel.IsVisible = !(control.Text != null && control.Text !="");
                }

            }

        }
        return DynamicErrorLabelList.Any(x => x.IsVisible == true);
    }
    /// <summary>
    /// Can only turn Next on. While errors remain it leaves Next unchanged, and the collected
    /// values are discarded.
    /// </summary>
    public void SetContinueState()
    {
        bool error = HasValidationErrors(out _);
        if (!error)
        {
            IsNextEnabled = true;
        }
    }
    #endregion

    #region Properties
    public List<Entry> DynamicEntryList
    {
        get { return _dynamicEntryList; }
        set
        {
            if (_dynamicEntryList != value)
            {
                _dynamicEntryList = value;
                this.RaisePropertyChangedEvent("DynamicEntryList");
            }
        }
    }
    public List<Label> DynamicErrorLabelList
    {
        get { return _dynamicErrorLabelList; }
        set
        {
            if (_dynamicErrorLabelList != value)
            {
                _dynamicErrorLabelList = value;
                this.RaisePropertyChangedEvent("DynamicErrorLabelList");
            }
        }
    }
    #endregion


    private async Task Disappearing()
    {
    }
}
