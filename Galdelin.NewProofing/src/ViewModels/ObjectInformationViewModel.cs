/*
 * Collects object details from entry fields that the view builds at run time, checks each one
 * against a matching error label, and saves the values into shared installation state. The view
 * supplies DynamicEntryList and DynamicErrorLabelList. HasValidationErrors pairs each entry by
 * position with a field of the selected object type and shows or hides that entry's error label.
 * Continue runs this check and stores the values as JSON keyed by field id. It then saves the
 * installation through the API and navigates to service selection, or to installation information
 * for a move.
 */
using System.Text.Json;
using Galdelin.Domain.Responses.Accounts.Services;
using Galdelin.NewProofing.Enums;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Views;
using Galdelin.NewProofing.Helpers.Validators;
using Galdelin.NewProofing.Helpers.Validators.Rules;
using Galdelin.NewProofing.Interface;
using Galdelin.NewProofing.Services.Customer;
using Galdelin.NewProofing.Services.Navigation;
using Galdelin.NewProofing.ViewModels.Base;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Galdelin.NewProofing.ViewModels;

public partial class ObjectInformationViewModel(INavigationService navigationService, IApiService apiService, IDialogService dialogService) : ViewModelBase(navigationService, dialogService)
{
    private readonly IApiService _apiService = apiService;
    public Command OnAppearingCommand => new(async () =>
    {
        await OnAppearing();
    });

    [ObservableProperty] private ValidatableObject<string> _brand = new();
    [ObservableProperty] private ValidatableObject<string> _serialnumber = new();
    [ObservableProperty] private ValidatableObject<string> _color = new();
    
    private List<Entry> _dynamicEntryList = [];
    private List<Label> _dynamicErrorLabelList = [];

    public async Task OnAppearing()
    {
        // Re-enables Next each time the page appears.
        IsNextEnabled = true;
    }

    public override async Task Continue()
    {
        await HandleContinueAction(async () =>
        {
            // Next stays disabled while the save and navigation run, blocking a second Continue;
            // the finally block turns it back on even when the API call throws.
            IsNextEnabled = false;
            try
            {
                if (HasValidationErrors(out var dictionaryPayload) is false)
                {
                    // The payload maps each field's UniqueId string to the entry text, which may
                    // be empty or null.
                    StateHelper.SaveInstallation.ObjectInformation = JsonSerializer.Serialize(dictionaryPayload);
                    StateHelper.SaveInstallation.CurrentStep = nameof(ObjectInformationPage);
                    await _apiService.SaveInstallation(StateHelper.IdToken, StateHelper.SaveInstallation);

                    if (StateHelper.InstallationType is not InstallationType.Move)
                    {
                        var response = await _apiService.GetServices(StateHelper.IdToken);
                        // Keeps only services with a subscription that lists the selected device
                        // type; a service whose Subscriptions is null is dropped, because the
                        // null-conditional gives null rather than true.
                        StateHelper.ServicesList = response.Where(x => x.Subscriptions?.Any(y => y.DeviceTypes.Any(z => z?.Type == StateHelper.SelectedDeviceType.Type)) is true)
                            .ToList();

                        await NavigationService.NavigateToAsync(nameof(SelectServicePage));
                    }
                    else
                    {
                        await NavigationService.NavigateToAsync(nameof(InstallationInformationPage));
                    }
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
        keyValuePairs = new Dictionary<string, object>();
        int iterator = 0;
        foreach (var entry in DynamicEntryList)
        {
            // ++iterator runs for every entry, so the n-th entry must carry StyleId "Entry{n}". An
            // entry out of order is skipped but still advances the count, and a matched value goes
            // under Fields[n-1], so field order must match entry order.
            if (entry.StyleId == $"Entry{++iterator}")
            {
                keyValuePairs.Add(StateHelper.SelectObjectTypesModel.Fields[iterator - 1].UniqueId.ToString(), entry.Text);
                if (DynamicErrorLabelList.Any(x => x.StyleId == $"Error{iterator}"))
                {
                    var errorLabel = DynamicErrorLabelList.FirstOrDefault(x => x.StyleId == $"Error{iterator}");
                
                    // For example, with three entries and the second left blank, Error2 becomes
                    // visible and the method returns true.
                    errorLabel.IsVisible = entry.Text is null or "";
                }
            }
        }
        // Counts every visible label in the list, including labels of skipped entries, which keep
        // their earlier visibility.
        return DynamicErrorLabelList.Any(x => x.IsVisible);
    }
    public void SetContinueState()
    {
        // Only ever enables Next; when errors remain, IsNextEnabled keeps its current value.
        if (!HasValidationErrors(out _))
        {
            IsNextEnabled = true;
        }
    }
    public List<Entry> DynamicEntryList
    {
        get => _dynamicEntryList;
        set
        {
            // The check compares references, so the notification fires only when a different list
            // instance is assigned, not when the existing list is changed.
            if (_dynamicEntryList != value)
            {
                _dynamicEntryList = value;
                RaisePropertyChangedEvent(nameof(DynamicEntryList));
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
                RaisePropertyChangedEvent(nameof(DynamicErrorLabelList));
            }
        }

    }
    public void AddValidationRules()
    {
        // These rules feed the Validate calls in AreFieldsValid.
        Brand.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = "Brand Name Required" });
        Serialnumber.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = "Serial Number Required" });
        Color.Validations.Add(new IsNotNullOrEmptyRule<string> { ValidationMessage = "Color Required" });
    }

    private bool AreFieldsValid()
    {
        var isValidbrand = Brand.Validate();
        var isValidserialnumber = Serialnumber.Validate();
        var isValidcolor = Color.Validate();

        // All three Validate calls run before the results are combined, so each field updates its
        // own error state instead of stopping at the first failure.
        return isValidbrand && isValidserialnumber && isValidcolor;
    }
}
