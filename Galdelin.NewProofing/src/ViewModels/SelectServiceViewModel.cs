/*
 * Drives the service step. Choosing a service stores it in StateHelper, rebuilds the labels,
 * clears the dynamic control and error-label lists, and then raises OnServiceSelectionChanged so a
 * subscriber can create the input controls. HasValidationErrors pairs each control in
 * DynamicEntryList with a field of StateHelper.SelectServiceModel by position and StyleId. It
 * collects the values keyed by field UniqueId and toggles the matching error labels. Continue
 * serialises those values as JSON into the shared installation, saves it and navigates onward, and
 * SetContinueState reuses the same check to enable Next. Psnumber is validated separately: it gets
 * its rule on each appearing and is replaced on disappearing.
 */
using System.Collections.ObjectModel;
using System.Text.Json;
using Galdelin.Domain.Requests;
using Galdelin.Domain.Responses.Fields;
using Galdelin.Domain.Responses.Services;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Helpers.Validators;
using Galdelin.NewProofing.Helpers.Validators.Rules;
using Galdelin.NewProofing.Services.Customer;
using Galdelin.NewProofing.Services.Navigation;
using Galdelin.NewProofing.ViewModels.Base;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Galdelin.NewProofing.ViewModels;

public partial class SelectServiceViewModel : ViewModelBase
{
    #region Private fields
    /// <summary>
    /// A picker showing this text is treated as having no selection and contributes an empty
    /// string.
    /// </summary>
    public const string noneSelectedText = "none";
    private readonly IApiService _apiService;
    private ObservableCollection<ServiceResponse>? _searchResults = [];
    private string? _selectedserviceName;
    private ServiceResponse _selectedService;

    /// <summary>
    /// Filled from outside this class. The StyleIds must follow Entry{n} or Border{n}, where n is
    /// the control's 1-based position, for the validation to read them.
    /// </summary>
    private List<View> _dynamicEntryList = [];
    private List<Label> _dynamicErrorLabelList = [];
    /// <summary>
    /// The toolkit generates the Psnumber property from this field.
    /// </summary>
    [ObservableProperty]
    private ValidatableObject<string> _psnumber = new();

    [ObservableProperty]
    private ValidatableObject<string> _someotherfield1 = new();

    [ObservableProperty]
    private ValidatableObject<string> _someotherfield2 = new();
    #endregion

    #region Constructors

    public SelectServiceViewModel(INavigationService navigationService, IApiService apiService,
         Interface.IDialogService dialogService) : base(navigationService, dialogService)
    {
        _apiService = apiService;
    }
    #endregion
    public Command DisappearingCommand
    {
        get
        {
            return new Command(() =>
            {
                Disappearing();
            });
        }
    }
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
    public delegate void ServiceSelectionChanged();
    public event ServiceSelectionChanged? OnServiceSelectionChanged;

    /// <summary>
    /// Enables Next when a service was stored earlier. The ObservableCollection constructor throws
    /// ArgumentNullException when ServicesList is null.
    /// </summary>
    public void OnAppearing()
    {
        IsNextEnabled = StateHelper.SelectServiceModel != null;
        SearchResults = new ObservableCollection<ServiceResponse>(StateHelper.ServicesList);
        DynamicLabelList = [];
        // A rule is added on every appearing. Disappearing replaces Psnumber with a new object,
        // which drops the rule, so each visit starts with a single rule.
        AddValidationRules();
    }

    public ObservableCollection<ServiceResponse>? SearchResults
    {
        get => _searchResults;
        set
        {
            _searchResults = value;
            RaisePropertyChangedEvent();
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
                // For example, Entry1 with "123" and Border2 showing "none" give
                // {"<id1>":"123","<id2>":""}. If an Error2 label exists, it becomes visible, so
                // hasErrors is true and nothing is saved.
                var hasErrors = HasValidationErrors(out var fieldValues);
                if (!hasErrors)
                {
                    StateHelper.SaveInstallation.ServiceInformation = JsonSerializer.Serialize(fieldValues);
                    StateHelper.SaveInstallation.CurrentStep = "SelectServicePage";
                    // May be null when no service was selected in this instance.
                    StateHelper.SaveInstallation.ServiceId = SelectedService?.UniqueId;
                    await _apiService.SaveInstallation(StateHelper.IdToken, StateHelper.SaveInstallation);
                    await NavigationService.NavigateToAsync("InstallationInformationPage");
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

    private bool HasValidationErrors(out Dictionary<string, object> keyValuePairs)
    {
        keyValuePairs = new();
        // j grows on every pass, including for controls that match neither pattern, so i stays the
        // 1-based position that indexes Fields[i - 1].
        int j = 0;
        foreach (var item in DynamicEntryList)
        {
            int i = ++j;
            if (item.StyleId == $"Entry{i}")
            {
                var entry = (Entry)item;
                var text = entry.Text;
                // Throws when there are more controls than fields. Dictionary.Add also throws when
                // two fields share a UniqueId.
                keyValuePairs.Add(StateHelper.SelectServiceModel!.Fields[i - 1].UniqueId.ToString(), text);
                if (DynamicErrorLabelList.Any(x=>x.StyleId == $"Error{i}"))
                {
                    var errorLabel = DynamicErrorLabelList.FirstOrDefault(x => x.StyleId == $"Error{i}");
                    // Only null or empty text counts as missing, so text made of spaces passes.
                    errorLabel!.IsVisible = entry.Text == null || entry.Text == "";
                }
            }
            if (item.StyleId == $"Border{i}")
            {
                var border = (Border)item;
                var picker = (Picker)border.Content;
                // A null selection and the sentinel text both become "", which marks the field as
                // missing below.
                var selectedValue = picker.SelectedItem == null || picker.SelectedItem.ToString() == noneSelectedText ? "" : picker.SelectedItem.ToString();
                keyValuePairs.Add(StateHelper.SelectServiceModel!.Fields[i - 1].UniqueId.ToString(), selectedValue);
                if (DynamicErrorLabelList.Any(x => x.StyleId == $"Error{i}"))
                {
                    var errorLabel = DynamicErrorLabelList.FirstOrDefault(x => x.StyleId == $"Error{i}");
                    errorLabel!.IsVisible = selectedValue == null || selectedValue == "";
                }
            }
        }

        // Checks the visibility of every error label, including any that no control toggled in
        // this pass.
        return DynamicErrorLabelList.Any(x=>x.IsVisible);
    }

    /// <summary>
    /// Only ever enables Next. Errors leave the current state unchanged.
    /// </summary>
    public void SetContinueState()
    {
        var hasErrors = HasValidationErrors(out _);
        if (!hasErrors)
        {
            IsNextEnabled = true;
        }
    }
    #endregion
    #region Public Properties

    public List<View> DynamicEntryList
    {
        get => _dynamicEntryList;
        set
        {
            if (_dynamicEntryList != value)
            {
                _dynamicEntryList = value;
                RaisePropertyChangedEvent();
            }
        }
    }
    public List<Label> DynamicErrorLabelList
    {
        get => _dynamicErrorLabelList;
        set
        {
            if (_dynamicErrorLabelList != value)
            {
                _dynamicErrorLabelList = value;
                RaisePropertyChangedEvent();
            }
        }
    }

    #endregion
    public void AddValidationRules()
    {
        Psnumber.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = "PS Number Required" });
    }
    bool AreFieldsValid()
    {
        return Psnumber.Validate();
    }

    private void Disappearing()
    {
        // The new instance drops both the entered value and the validation rule.
        Psnumber = new ValidatableObject<string>();
    }

    public string? SelectedServiceName
    {
        get => _selectedserviceName;
        set
        {
            _selectedserviceName = value;
            RaisePropertyChangedEvent();
        }
    }

    public ServiceResponse? SelectedService
    {
        get => _selectedService;
        set
        {
            // Null and same-instance assignments are ignored, so re-selecting the current service
            // does not rebuild anything.
            if (value != null && _selectedService != value)
            {
                _selectedService = value;
                StateHelper.SelectServiceModel = value;
                IsNextEnabled = true;
                // The two List<> collections are cleared without raising change notifications.
                // Only DynamicLabelList, being observable, tells the view that its items changed.
                DynamicEntryList.Clear();
                DynamicErrorLabelList.Clear();
                DynamicLabelList.Clear();
                foreach (var item in value.Fields)
                {
                    DynamicLabelList.Add(item.Label);
                }

                HasResult = DynamicLabelList.Any();
                RaisePropertyChangedEvent();
                // Raised after all state is updated, so handlers see the new service and the
                // emptied control lists.
                OnServiceSelectionChanged?.Invoke();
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
    /// <summary>
    /// The toolkit generates HasResult from this field, and the SelectedService setter assigns it.
    /// </summary>
    [ObservableProperty]
    public bool hasResult;
}
