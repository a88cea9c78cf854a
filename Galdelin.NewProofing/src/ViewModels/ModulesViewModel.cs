/*
 * Loads the installation modules from the API the first time the page appears, narrows them to an
 * existing installation's modules when there is one, and preselects the required ones. The user
 * then toggles optional modules and reorders the list by drag and drop, and each InstallationStep
 * carries its own selection and drag flags. The selected modules and their instruction
 * translations live in StateHelper, so other pages share these collections. On continue, the
 * selection is rebuilt from the list in its current order, saved with the installation, and sent
 * to request test steps, keeping earlier successful results by instruction key. The test steps are
 * then grouped per module in a fixed priority order, SelectedModules is rebuilt in that order, and
 * StateHelper's CurrentModule and CurrentIndex are pointed at the first unfinished step before
 * navigating to the test page.
 */
using Galdelin.Domain.Requests.Installations.Tests;
using Galdelin.Domain.Responses.Installations.Tests;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Interface;
using Galdelin.NewProofing.Models;
using Galdelin.NewProofing.Services.Customer;
using Galdelin.NewProofing.Services.Navigation;
using Galdelin.NewProofing.ViewModels.Base;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Extensions.Logging;
using System.Collections.ObjectModel;
namespace Galdelin.NewProofing.ViewModels;

public partial class ModulesViewModel : ViewModelBase
{
    /** Privates */
    private InstallationStep _itemBeingDragged;
    /// <summary>
    /// Guards OnAppearing so the load runs once per instance; it is set back to false only when
    /// loading throws, so a later appearance retries.
    /// </summary>
    private bool isLoaded;
    private bool shouldRearrangeExistingInstallModule = false;
    public readonly ILogger<ModulesViewModel> _logger;
    /// <summary>
    /// Holds the test response from the latest Continue; it starts as null.
    /// </summary>
    private InstallationTestResponse installTestResponse;
    private readonly IApiService _apiService;
    private ObservableCollection<InstallationStep> _modulesList;
    private ModuleListModel _dynamicModules;
    /** Commands*/
    public Command OnAppearingCommand => new Command(async () => await OnAppearing());

    #region ViewModel Constructor & Edit Mode Page

    public ModulesViewModel(INavigationService navigationService, IApiService apiService, ILogger<ModulesViewModel> logger, IDialogService dialogService) : base(navigationService, dialogService)
    {
        _apiService = apiService;
        _logger = logger;
        installTestResponse = null;

    }

    /// <summary>
    /// The flag is set before the first await, so an appearance that fires again while the API call
    /// is pending skips the load instead of starting a second one.
    /// </summary>
    public async Task OnAppearing()
    {
        if (!isLoaded)
        {
            try
            {
                isLoaded = true;
                IsBusy = true;
                IList<Guid>? existingInstallationModules = null;
                // These setters write SelectedModules and SelectedTranslation into StateHelper, so
                // this replaces any shared selection left from an earlier pass with empty
                // collections.
                SelectedModules = new ObservableCollection<InstallationStep>();
                SelectedModulesList = new List<Guid>();
                SelectedTranslation = new ObservableCollection<Translation>();
                IsNextBusy = false;
                ModulesList = new ObservableCollection<InstallationStep>();
                DynamicModules = await _apiService.GetModules(StateHelper.IdToken);
                // A null response or null step list ends the load with a toast and a back
                // navigation.
                if (DynamicModules == null || DynamicModules.InstallationSteps == null)
                {
                    ShowToast("Couldn't load modules list. Please try again.");
                    await NavigateBackAsync();
                    return;
                }

                if (StateHelper.ExistingInstallation)
                    existingInstallationModules = StateHelper.ExistingInstallationModules;
                
                // For an existing installation, steps whose ModuleUniqueId is not in the stored
                // module list are dropped; a null or empty list keeps every step. For example,
                // existing {A} with steps A and B removes B. The steps are collected first and
                // removed afterwards, because removing during the Where enumeration would throw.
                if (existingInstallationModules?.Count > 0)
                {
                    List<InstallationStep> itemsToBeRemoved = DynamicModules
                        .InstallationSteps.Where(step => !existingInstallationModules.Contains(Guid.Parse(step.ModuleUniqueId)))
                        .ToList();
                    itemsToBeRemoved.ForEach(step => DynamicModules.InstallationSteps.Remove(step));
                }

                //This logic will preload list of preselected steps
                foreach (InstallationStep step in DynamicModules.InstallationSteps)
                {
                    Guid moduleUniqueId = Guid.Parse(step.ModuleUniqueId);
                    // Required modules start selected and the others start unselected;
                    // ModuleIsRequired must have a value, since reading .Value on null throws and
                    // sends the load to the catch block.
                    step.IsSelected = step.ModuleIsRequired!.Value;
                    if (step.ModuleIsRequired == true)
                    {
                        SelectedModules.Add(step);
                        SelectedModulesList.Add(Guid.Parse(step.ModuleUniqueId));
                        foreach (Step item in step.Steps)
                        {
                            // Adds one entry per instruction step, in step order; a null is added
                            // when no translation has that key.
                            SelectedTranslation.Add(DynamicModules.Translations.FirstOrDefault(x => x.TranslationKey == item.InstructionKey));
                        }
                    }
                }

                // Next is enabled only when at least one required module was preselected.
                IsNextEnabled = SelectedModules.Any(x => x.IsSelected == true);
                // The list is assigned only after filtering, so the view receives the final set of
                // modules in one change.
                ModulesList = new ObservableCollection<InstallationStep>(DynamicModules.InstallationSteps);
            }
            catch (Exception ex)
            {
                // Resetting isLoaded lets the next appearance retry; finally clears IsBusy in
                // every case.
                IsBusy = false;
                isLoaded = false;
                _logger.LogError(ex, "");
                ShowToast("Couldn't load modules list. Please try again.");
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
    #endregion

    #region Properties
    /// <summary>
    /// Observable collection to hold all modules items
    /// </summary>
    public ObservableCollection<InstallationStep> ModulesList
    {
        get
        {
            return _modulesList;
        }
        set
        {
            _modulesList = value;
            RaisePropertyChangedEvent(nameof(ModulesList));
        }
    }
    private List<Guid> _selectedModulesList = new List<Guid>();
    /// <summary>
    /// List of guids to hold all selected module items
    /// </summary>
    public List<Guid> SelectedModulesList
    {
        get
        {
            return _selectedModulesList;
        }
        set
        {
            _selectedModulesList = value;
            RaisePropertyChangedEvent(nameof(SelectedModulesList));
        }
    }

    /// <summary>
    /// Observable collection to hold all steps for the module selected
    /// </summary>
    public ObservableCollection<InstallationStep> SelectedModules
    {
        // Backed by StateHelper, so reading or replacing this property changes the collection that
        // other pages see.
        get
        {
            return StateHelper.SelectedModules;
        }
        set
        {
            StateHelper.SelectedModules = value;
            RaisePropertyChangedEvent(nameof(SelectedModules));
        }
    }
    /// <summary>
    /// All instructions
    /// </summary>
    public ObservableCollection<Translation> SelectedTranslation
    {
        get
        {
            return StateHelper.SelectedTranslation;
        }
        set
        {
            StateHelper.SelectedTranslation = value;
            RaisePropertyChangedEvent(nameof(SelectedTranslation));
        }
    }
    /// <summary>
    /// Module Model from the resource
    /// </summary>
    public ModuleListModel DynamicModules
    {
        get
        {
            return _dynamicModules;
        }
        set
        {
            _dynamicModules = value;
            RaisePropertyChangedEvent(nameof(DynamicModules));
        }
    }

    /// <summary>
    /// Set when the user toggles an optional module; RearrangeSuccessfulModules reads it to reset
    /// the Device Configuration results.
    /// </summary>
    private bool ModuleSelectionChanged { get; set; }
    #endregion

    #region Command Implementation

    [RelayCommand]
    /// <summary>
    /// This has Checkbox selection change instance
    /// </summary>
    /// <param name="installationStep"></param>
    public void SelectionChanged(InstallationStep installationStep)
    {
        // Only toggle selection for non-required installation steps
        if (!installationStep.ModuleIsRequired.GetValueOrDefault())
        {
            // Required modules ignore the toggle. Next is enabled while any module in the list is
            // selected.
            installationStep.IsSelected = !installationStep.IsSelected;
            IsNextEnabled = ModulesList.Any(x => x.IsSelected == true);
            ModuleSelectionChanged = true;
        }
    }

    /// <summary>
    /// Rebuilds the three selection lists from ModulesList in its current, possibly drag-reordered,
    /// order. The lists are cleared in place, so the StateHelper collections keep their instances.
    /// </summary>
    private void PrepareListOfSelectedItems()
    {
        SelectedModulesList.Clear();
        SelectedModules.Clear();
        SelectedTranslation.Clear();

        foreach (InstallationStep step in ModulesList)
        {
            if (step.IsSelected)
            {
                SelectedModulesList.Add(Guid.Parse(step.ModuleUniqueId));
                SelectedModules.Add(step);
                foreach (Step item in step.Steps)
                {
                    SelectedTranslation.Add(DynamicModules.Translations.FirstOrDefault(x => x.TranslationKey == item.InstructionKey));
                }
            }
        }
    }

    /// <summary>
    /// This method will navigate away from Page if everything good
    /// </summary>
    /// <returns></returns>
    public override async Task Continue()
    {
        try
        {
            // The selection is rebuilt before the save so that DeviceModules and the test request
            // match the current checkboxes and order.
            PrepareListOfSelectedItems();

            await HandleContinueAction(async () =>
            {
                IsNextEnabled = false;
                // DeviceModules receives the same list instance as SelectedModulesList, not a
                // copy.
                StateHelper.SaveInstallation.DeviceModules = SelectedModulesList;
                StateHelper.SaveInstallation.CurrentStep = "ModulesPage";
                await _apiService.SaveInstallation(StateHelper.IdToken, StateHelper.SaveInstallation);
                var installationModule = new CreateInstallationTestRequest();
                foreach (var item in SelectedModulesList)
                {
                    installationModule.Modules.Add(item);
                }

                // The previous response is captured before StateHelper's value is overwritten, so
                // that its results can be carried over.
                var previousInstallationTestResponse = StateHelper.InstallationTestResponse;
                installTestResponse = await _apiService.ModulesTests(StateHelper.IdToken, installationModule);
                StateHelper.InstallationTestResponse = installTestResponse;
                if (installTestResponse != null)
                {
                    if (previousInstallationTestResponse?.InstallationTestSteps != null)
                    {
                        // Each new test step takes the result of the previous step with the same
                        // InstructionKey, but only when that result was true; false or null
                        // results are left as the server returned them. For example, a previous
                        // key K1 with true and K2 with false gives K1 true and K2 unchanged.
                        foreach (var item in installTestResponse.InstallationTestSteps)
                        {
                            var previousStep = previousInstallationTestResponse.InstallationTestSteps.Where(x => x.ModuleStep.InstructionKey == item.ModuleStep.InstructionKey).FirstOrDefault();
                            if (previousStep != null)
                            {
                                if (previousStep.Succeeded.HasValue)
                                {
                                    if (previousStep.Succeeded.Value)
                                    {
                                        item.Succeeded = previousStep.Succeeded;
                                    }
                                }
                            }
                        }
                    }

                    // Orders the steps by priority and sets the current module and step before the
                    // response is stored again.
                    RearrangeSuccessfulModules(installTestResponse);
                    StateHelper.InstallationTestResponse = installTestResponse;
                }
                else
                {
                    // A null response is replaced by an empty one; navigation then happens only
                    // for an existing installation.
                    StateHelper.InstallationTestResponse = new InstallationTestResponse();
                }
                //This handles the module rearranging for already installed modules
                if (StateHelper.ExistingInstallation)
                {
                    // Runs on whatever StateHelper now holds: the response rearranged above, or
                    // the empty one created in the else branch.
                    RearrangeSuccessfulModules(StateHelper.InstallationTestResponse);
                }

                if (StateHelper.ExistingInstallation || installTestResponse != null)
                    await NavigationService.NavigateToAsync($"ModuleTestPage");
            });
        }
        catch (Exception ex)
        {
            // Failures are logged, and finally re-enables Next whatever the outcome.
            _logger.LogError(ex, "");
        }
        finally
        {
            IsNextEnabled = true;
        }
    }

    /// <summary>
    /// This will rearrange the selected modules by grouping the test steps per module
    /// and record the first module and step that has not succeeded yet
    /// </summary>
    /// <param name="installTestResponseParameter"></param>
    private void RearrangeSuccessfulModules(InstallationTestResponse installTestResponseParameter)
    {
        // counter counts the modules kept so far, so CurrentModule becomes a position in the
        // rebuilt SelectedModules. haltIndexRecord stops the recording after the first unfinished
        // module.
        int counter = 0;
        bool haltIndexRecord = false;
        List<InstallationStep> keptModules = new List<InstallationStep>();
        // The priority modules are found by display name. When one is absent, its ModuleUniqueId
        // is null, so its filter matches nothing and the catch-all filter excludes nothing for it.
        var newPlateform = SelectedModules.FirstOrDefault(m => m.Name == "New platform");
        var deviceConfiguration = SelectedModules.FirstOrDefault(m => m.Name == "Device Configuration");
        var ignitionModule = SelectedModules.FirstOrDefault(m => m.Name == "Ignition");
        var newPlateformTests = installTestResponseParameter.InstallationTestSteps.Where(m => m.ModuleStep.ModuleId.ToString() == newPlateform?.ModuleUniqueId);
        var deviceConfigurationTests = installTestResponseParameter.InstallationTestSteps.Where(m => m.ModuleStep.ModuleId.ToString() == deviceConfiguration?.ModuleUniqueId);
        var ignitionModuleTests = installTestResponseParameter.InstallationTestSteps.Where(m => m.ModuleStep.ModuleId.ToString() == ignitionModule?.ModuleUniqueId);
        var allOtherModuleTests = installTestResponseParameter.InstallationTestSteps.Where(m => m.ModuleStep.ModuleId.ToString() != ignitionModule?.ModuleUniqueId && m.ModuleStep.ModuleId.ToString() != deviceConfiguration?.ModuleUniqueId && m.ModuleStep.ModuleId.ToString() != newPlateform?.ModuleUniqueId);


        // After a selection change, the successful Device Configuration steps are set to false and
        // their translations are marked unsuccessful, so that configuration has to be tested
        // again.
        if (ModuleSelectionChanged == true)
        {

            foreach (var item in deviceConfigurationTests.Where(m => m.Succeeded == true))
            {

                item.Succeeded = false;
                var translation = SelectedTranslation.FirstOrDefault(x => x.TranslationKey == item.ModuleStep.InstructionKey.ToString());
                if (translation != null)
                {
                    translation.IsSuccessfull = false;
                }
            }
        }


        // The tests are concatenated in priority order: New platform, Device Configuration,
        // Ignition, then all others in response order.
        List<InstallationTestStepResponse> allModuleTests = new();


        if (newPlateformTests != null && newPlateformTests.Count() > 0)
        {
            allModuleTests.AddRange(newPlateformTests);
        }

        if (deviceConfigurationTests != null && deviceConfigurationTests.Count() > 0)
        {
            allModuleTests.AddRange(deviceConfigurationTests);
        }

        if (ignitionModuleTests != null && ignitionModuleTests.Count() > 0)
        {
            allModuleTests.AddRange(ignitionModuleTests);
        }

        if (allOtherModuleTests != null && allOtherModuleTests.Count() > 0)
        {
            allModuleTests.AddRange(allOtherModuleTests);
        }



        // GroupBy keeps the order in which each key first appears, so the groups follow the
        // priority order built above.
        var installationTestStepResponseGroup = allModuleTests.GroupBy(x => x.ModuleStep.ModuleId);
        StateHelper.CurrentModule = 0;
        StateHelper.CurrentIndex = 0;
        foreach (var moduleGroup in installationTestStepResponseGroup)
        {

            // The first group with any step that is not true (false or null) sets CurrentModule to
            // counter and CurrentIndex to that step's position in the group. For example, with
            // groups NP (true, true) and DC (true, false, null), this gives CurrentModule 1 and
            // CurrentIndex 1; if every step succeeded, both stay 0.
            if (moduleGroup.Any(m => m.Succeeded != true) && !haltIndexRecord)
            {
                StateHelper.CurrentModule = counter;
                var moduleSteps = moduleGroup.ToList();
                var firstOpenStep = moduleSteps.FirstOrDefault(step => step.Succeeded != true);
                if (firstOpenStep is not null)
                {
                    StateHelper.CurrentIndex = moduleSteps.IndexOf(firstOpenStep);
                }

                haltIndexRecord = true;
            }
            // Only groups that match a selected module are kept, and only those advance counter.
            // Selected modules without test steps are dropped from SelectedModules.
            var moduleFromList = SelectedModules.FirstOrDefault(m => Guid.Parse(m.ModuleUniqueId) == moduleGroup.Key);
            if (moduleFromList != null)
            {
                keptModules.Add(moduleFromList);
                counter++;
            }
        }
        // The collection is refilled in place, so bindings to the StateHelper collection see the
        // new order.
        SelectedModules.Clear();
        keptModules.ForEach(i => SelectedModules.Add(i));
    }
    #endregion

    private static void ShowToast(string text)
    {
        var cancellationTokenSource = new CancellationTokenSource();
        var duration = ToastDuration.Long;
        var fontSize = 14;
        var toast = Toast.Make(text, duration, fontSize);
        // The display is posted to the main thread, so this can be called from any thread.
        MainThread.BeginInvokeOnMainThread(async () => await toast.Show(cancellationTokenSource.Token));
    }

    [RelayCommand]
    public void ItemDragged(InstallationStep installationStep)
    {
        installationStep.IsBeingDragged = true;
        // The dragged item stays recorded until the next drag starts.
        _itemBeingDragged = installationStep;
    }

    [RelayCommand]
    public void ItemDragLeave(InstallationStep installationStep)
    {
        installationStep.IsBeingDraggedOver = false;
    }

    [RelayCommand]
    public void ItemDraggedOver(InstallationStep installationStep)
    {
        if (installationStep == _itemBeingDragged)
            installationStep.IsBeingDragged = false;

        // Hovering over the dragged item itself clears its dragging flag and never highlights it
        // as a target.
        installationStep.IsBeingDraggedOver = installationStep != _itemBeingDragged;
    }

    [RelayCommand]
    public void ItemDropped(InstallationStep installationStep)
    {
        try
        {
            var draggedItem = _itemBeingDragged;
            var dropTargetItem = installationStep;

            // Validate drag operation
            if (draggedItem == null || dropTargetItem == null || draggedItem == dropTargetItem)
            {
                // Nothing moves when no drag is recorded or an item is dropped on itself.
                return;
            }

            // Get target index
            int newIndex = ModulesList.IndexOf(dropTargetItem);
            
            // Bounds checking
            if (newIndex < 0 || newIndex >= ModulesList.Count)
            {
                // IndexOf returns -1 when the target is not in ModulesList.
                return;
            }

            // Perform the reorder
            ModulesList.Remove(draggedItem);
            // The target index is read before removal, so with A,B,C,D, dropping A on C gives
            // B,C,A,D (after the target), while dropping D on B gives A,D,B,C (before the target).
            ModulesList.Insert(newIndex, draggedItem);

            // Reset drag states
            draggedItem.IsBeingDragged = false;
            dropTargetItem.IsBeingDraggedOver = false;
        }
        catch (Exception)
        {
            // Silent failure for drag and drop - don't crash the app
        }
    }
}
