/*
 * Runs an installation's module tests one step at a time and shows each step's translated
 * instruction, its input controls and the device statistics. OnAppearing restores the module and
 * step position from Helpers.StateHelper, and LoadCurrentTestStep and GetStep then pick the step
 * and decide whether it needs user input or can be polled straight away. A one-shot dispatcher
 * timer calls DebugDataTimer_Elapsed, which renews the token when it has expired and calls
 * GetDebugData to send the step's value to the API. A SUCCEEDED result goes to TestCompleted,
 * which advances the index and either loads the next step or enables Continue. Position and device
 * data live in Helpers.StateHelper, so they outlive this view model, and the timer must be stopped
 * on exit so that no result is acted on after the page is left.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Input;
using Galdelin.Domain.Enums;
using Galdelin.Domain.Enums.Modules.Steps;
using EInputType = Galdelin.Domain.Enums.Modules.Steps.EInputType;
using Galdelin.Domain.Requests.Installations.Tests;
using Galdelin.Domain.Responses.Installations;
using Galdelin.Domain.Responses.Installations.Tests;
using Galdelin.NewProofing.Helpers.Localization;
using Galdelin.NewProofing.Interface;
using Galdelin.NewProofing.Models;
using Galdelin.NewProofing.Services.Customer;
using Galdelin.NewProofing.Services.Navigation;
using Galdelin.NewProofing.ViewModels.Base;
using Galdelin.NewProofing.Views;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Devices;
using Sentry;

namespace Galdelin.NewProofing.ViewModels;

public class ModuleTestViewModel : ViewModelBase
{
    System.Timers.Timer timer;
    /// <summary>
    /// Index of the step within the current module's steps, not within all installation steps; it
    /// is mirrored into Helpers.StateHelper.CurrentIndex.
    /// </summary>
    private int currentIndex;
    private bool TestModulesCount;
    /// <summary>
    /// One-shot polling timer; RunTimerIfStopped replaces it with a new instance each time it is
    /// armed.
    /// </summary>
    private IDispatcherTimer? _debugDataTimer;
    private IDialogService _dialogService;
    private DateTime stepStart;
    /// <summary>
    /// Index into SelectedModules of the module under test, mirrored into
    /// Helpers.StateHelper.CurrentModule.
    /// </summary>
    private int currentModule;
    /// <summary>
    /// Last response from TestByStepId; Continue reads its status to decide between retrying and
    /// finishing.
    /// </summary>
    InstallationStepProgressInfo? debugData;
    public InstallationTestStepResponse? CurrentStep { get; set; }
    private readonly IApiService _apiService;
    public readonly ILogger<ModuleTestViewModel> _logger;
    private bool _isIgnitionOn;
    private bool _isIgnitionOff;
    private string _pageTitle;
    private float _progress;
    private bool _hasInputNumeric;
    private bool _hasInputText;
    private bool _hasButton;
    public bool CanExecuteMessageHistory { get; set; } = true;
    private ObservableCollection<Translation> _currentTranslation = new ObservableCollection<Translation>();
    private string _numericText = string.Empty;
    private string _stringText = string.Empty;
    private string _displayText = string.Empty;
    private string _buttonStepText = string.Empty;
    private string _ignitionStatus;
    private bool _isButtonCommandEnable = true;


    /// <summary>
    /// Each command getter builds a new Command on every read, so bindings get a fresh instance
    /// whenever the property is read.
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

    public Command OnDisAppearingCommand
    {
        get
        {
            return new Command(() =>
            {
                OnDisAppearing();
            });
        }
    }

    public Command TurnOnCommand
    {
        get
        {
            return new Command(() =>
            {
                TurnOnAndOff();
            });
        }
    }

    public Command TurnOffCommand
    {
        get
        {
            return new Command(() =>
            {
                TurnOff();
            });
        }
    }

    public Command NumericButtonCommand
    {
        get
        {
            return new Command(() =>
            {
                NumericButton();
            });
        }
    }

    public Command StringButtonCommand
    {
        get
        {
            return new Command(() =>
            {
                StringButton();
            });
        }
    }

    public Command ButtonsCommand
    {
        get
        {
            return new Command(() =>
            {
                ButtonCommand();
            });
        }
    }

    private bool IsVisitingHistory { get; set; }
    private bool _hasExited;
    /// <summary>
    /// Hides the base member. It runs on a worker thread and sets IsVisitingHistory before
    /// navigating, so the OnDisAppearing raised by the modal push does not stop polling or mark the
    /// page as exited. CanExecuteMessageHistory is restored as soon as navigation is queued,
    /// without waiting for it to finish.
    /// </summary>
    public new Command MessageHistoryCommand
    {
        get
        {
            return new Command(async () => 
                {
                    await Task.Run(() =>
                    {
                        CanExecuteMessageHistory = false;
                        IsVisitingHistory = true; 
                        Thread.Sleep(200);
                        MainThread.BeginInvokeOnMainThread(async () =>
                        {
                            if (MessageHistoryPageInstance == null)
                            {
                                // The history page is resolved once and then reused for every
                                // later visit.
                                MessageHistoryPageInstance = Helpers.ServiceHelper.GetService<MessageHistoryPage>();
                            }
                            await NavigationService.NavigateModalToAsync(MessageHistoryPageInstance);
                        });
                        CanExecuteMessageHistory = true;
                    });
                }, 
                () => CanExecuteMessageHistory);
        }
    }

    private MessageHistoryPage MessageHistoryPageInstance { get; set; }
    /// <summary>
    /// Polling interval in seconds, used when the current step has no CheckFrequency.
    /// </summary>
    private int defaultFrequencyOfTimer = 6;
  

    public ModuleTestViewModel(INavigationService navigationService, IApiService apiService,
        ILogger<ModuleTestViewModel> logger, IDialogService dialogService) : base(navigationService, dialogService)
    {
        _apiService = apiService;
        _logger = logger;
        _dialogService = dialogService;
         
    }

    
    /// <summary>
    /// Clears the exit flags first so a return from the history page resumes normal result
    /// handling. The title shows a one-based module position; for example, currentModule 1 of 3
    /// modules gives "Name (2/3)". Translations must be loaded before the step, because GetStep
    /// marks the step's entry in CurrentTranslation as running.
    /// </summary>
    public void OnAppearing()
    {
        IsVisitingHistory = false;
        _hasExited = false;
       

        MainThread.BeginInvokeOnMainThread(() =>
        {
            // KeepScreenOn is a device setting, so it is set on the main thread;
            // PerformCleanUpOnExit turns it off again.
            DeviceDisplay.Current.KeepScreenOn = true;
        });

        IsBusy = true;
        try
        {
            Helpers.StateHelper.HasModuleTestPage = true;
            // A new collection replaces the previous module's list before
            // LoadTranslatedItemsOfCurrentModule refills it.
            CurrentTranslation = new ObservableCollection<Models.Translation>();
            currentIndex = Helpers.StateHelper.CurrentIndex;
            currentModule = Helpers.StateHelper.CurrentModule;
            CurrentStep = new InstallationTestStepResponse();
            NumericText = string.Empty;
            StringText = string.Empty;
            if (currentIndex > SelectedModules.Count)
            {
                currentIndex = SelectedModules.Count - 1;
            }

            PageTitle = $"{SelectedModules[currentModule].Name} ({currentModule + 1}/{SelectedModules.Count})";
      
            LoadTranslatedItemsOfCurrentModule();

            LoadCurrentTestStep();
            
        }
        catch (Exception ex)
        {
            StopTimer();
            IsBusy = false;
            _logger.LogError(ex, "ModuleTestViewModel OnAppearing " + ex.StackTrace);
            RunTimerIfStopped();
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// The outer guard compares currentIndex with the count of all installation steps, while the
    /// index used below applies only to the current module's steps. An index past the module's last
    /// step wraps to 0; for example, a module with 3 steps and currentIndex 3 restarts at step 0,
    /// and GetStep then skips steps that have already succeeded.
    /// </summary>
    public void LoadCurrentTestStep()
    {
        try
        {
            if (Helpers.StateHelper.InstallationTestResponse.InstallationTestSteps.Count > currentIndex)
            {
                // Keeps only the steps whose ModuleId matches the selected module's
                // ModuleUniqueId, keeping their order in InstallationTestSteps.
                List<InstallationTestStepResponse> moduleSteps = Helpers.StateHelper.InstallationTestResponse.InstallationTestSteps
                    .Where(x => x.ModuleStep.ModuleId == Guid.Parse(SelectedModules[currentModule].ModuleUniqueId)).ToList();
                if (currentIndex >= moduleSteps.Count)
                {
                    currentIndex = 0; 
                }

                CurrentStep = moduleSteps[currentIndex];

                GetStep();
            }
        }
        catch (Exception ex)
        {
            StopTimer();
            _logger.LogError(ex, "ModuleTestViewModel LoadCurrentTestStep " + ex.StackTrace);
            RunTimerIfStopped();
        }
    }

    /// <summary>
    /// An already succeeded step goes straight to TestCompleted, which advances the index and calls
    /// LoadCurrentTestStep again. This chain skips past passed steps; for example, with steps 0 and
    /// 1 passed and currentIndex 0, it ends on step 2.
    /// </summary>
    private void GetStep()
    {
        try
        {
            if (CurrentStep.Succeeded == true)
            {
                HasInputText = HasButton = HasInputNumeric = false;
                TestCompleted();
                return;
            }

            Translation translation = SelectedTranslation.FirstOrDefault(x => x.TranslationKey == CurrentStep.ModuleStep.InstructionKey.ToString());
            if (translation != null)
            {
                Translation currentTranslation =
                    CurrentTranslation.FirstOrDefault(x => x.TranslationKey == translation.TranslationKey);
                if (currentTranslation != null)
                {
                    // The matching entry in the module's list is flagged as running and not yet
                    // successful, so the list shows which instruction is active.
                    currentTranslation.IsRunning = true;
                    currentTranslation.IsSuccessfull = false;
                }

                DisplayText = translation.Text;

                SentrySdk.CaptureMessage("Current Module: " + DisplayText);
            }

            // At most one of these flags becomes true. A step with InputFloat, InputString or
            // Button waits for the user, so polling stops, and the matching NumericButton,
            // StringButton or ButtonCommand arms the timer again.
            HasInputNumeric = (CurrentStep.ModuleStep.InputType == EInputType.InputFloat);
            HasInputText = (CurrentStep.ModuleStep.InputType == EInputType.InputString);
            HasButton = (CurrentStep.ModuleStep.InputType == EInputType.Button);

            if (HasInputNumeric || HasInputText || HasButton)
            {
                StopTimer();
                if (HasButton)
                {
                    ButtonStepText = translation.Text;
                }
            }
            else
            {
                // A step without input is polled at once; stopping first unhooks the tick handler
                // of any running timer before a new one is armed.
                StopTimer();
                RunTimerIfStopped();
            }
        }
        catch (Exception ex)
        {
            StopTimer();
            _logger.LogError(ex, "ModuleTestViewModel GetStep " + ex.StackTrace);
            RunTimerIfStopped();
        }
    }

    /// <summary>
    /// Copies the device information from a poll response into the bound properties. Timestamps
    /// arrive in UTC and are converted to local time. A voltage that does not parse keeps its
    /// previous value, and one that parses is shown with two decimals, so "12.5" becomes "12.50".
    /// </summary>
    private void GetDeviceGeneralStats(InstallationStepProgressInfo updatedDeviceInfo)
    {
        if (updatedDeviceInfo != null && updatedDeviceInfo.Info != null)
        {
            InstallationStepInfo stepInfo = updatedDeviceInfo.Info;
            Device = stepInfo.Device;
            LastCommunicationDateTime =
                TimeZoneInfo.ConvertTimeFromUtc(stepInfo.LastCommunication.Value, TimeZoneInfo.Local);
            LastUpdatedOn = TimeZoneInfo.ConvertTimeFromUtc(updatedDeviceInfo.LastUpdatedOn, TimeZoneInfo.Local);
            if (Double.TryParse(stepInfo.InternalVoltage,
                    NumberStyles.Float,
                    CultureInfo.InvariantCulture,
                    out double currentInternalVoltage))
            {
                this.InternalVoltage = currentInternalVoltage.ToString("0.00", CultureInfo.InvariantCulture);
            }

            if (Double.TryParse(stepInfo.ExternalVoltage,
                    NumberStyles.Float,
                    CultureInfo.InvariantCulture,
                    out double currentExternalVoltage))
            {
                this.ExternalVoltage = currentExternalVoltage.ToString("0.00", CultureInfo.InvariantCulture);
            }

            // The check property row is shown only when the response carries a value for it;
            // otherwise its visibility flag is cleared and the old text is left in place.
            if (stepInfo.CheckPropertyValue != null)
            {
                HascheckPropertyStringValue = true;
                CheckPropertyString = stepInfo.CheckProperty;
                CheckPropertyStringValue = stepInfo.CheckPropertyValue;
            }
            else
            {
                HascheckPropertyStringValue = false;
            }
        }
    }

    /// <summary>
    /// Arms a new one-shot timer only when none is running. CheckFrequency is in milliseconds and
    /// is turned into whole seconds with a floor of 4. For example, 2500 ms gives 2.5 s, which is
    /// raised to 4, and 7800 ms gives 7.8 s, which is cut to 7. A null CheckFrequency gives the
    /// 6-second default.
    /// </summary>
    private void RunTimerIfStopped()
    {
        if (_debugDataTimer == null || !_debugDataTimer.IsRunning)
        {
            var frequencyApi = defaultFrequencyOfTimer;
            if (CurrentStep?.ModuleStep?.CheckFrequency != null)
            {
                double frequencyResult = TimeSpan.FromMilliseconds((double)CurrentStep.ModuleStep.CheckFrequency)
                    .TotalSeconds;
                if (frequencyResult < 4)
                {
                    frequencyApi = 4;
                }
                else
                {
                    frequencyApi = (int)frequencyResult;
                }
            }

            Console.WriteLine($"Current Frequency: {frequencyApi}");
            _debugDataTimer = Application.Current.Dispatcher.CreateTimer();
            _debugDataTimer.Interval = TimeSpan.FromSeconds(frequencyApi);
            // Because it fires only once, each tick must end by re-arming, which GetDebugData does
            // in its finally block.
            _debugDataTimer.IsRepeating = false; // Set to false for a one-shot timer
            _debugDataTimer.Tick += DebugDataTimer_Elapsed;
            _debugDataTimer.Start();
        }
    }

    /// <summary>
    /// Moves to the next module only when no step of the current one is unsucceeded. The flag is
    /// true when some step is still false or null.
    /// </summary>
    private void CheckModulePass()
    {
        try
        {
            bool hasUnpassedStep = Helpers.StateHelper.InstallationTestResponse.InstallationTestSteps
                .Any(x => x.ModuleStep.ModuleId == Guid.Parse(SelectedModules[currentModule].ModuleUniqueId) &&
                          (x.Succeeded == false || x.Succeeded == null));
            // When every step has passed and another module follows, the position moves to step 0
            // of the next module, in both the local fields and StateHelper, and that module's
            // translations are loaded. On the last module nothing changes.
            if (!hasUnpassedStep)
            {
                if (SelectedModules.Count > currentModule + 1)
                {
                    CurrentTranslation = new ObservableCollection<Translation>();
                    Helpers.StateHelper.CurrentModule = currentModule = currentModule + 1;
                    currentIndex = 0;
                    Helpers.StateHelper.CurrentIndex = 0;
                    PageTitle = $"{SelectedModules[currentModule].Name} ({currentModule + 1}/{SelectedModules.Count})";
                    LoadTranslatedItemsOfCurrentModule();
                }
            }
        }
        catch (Exception ex)
        {
            StopTimer();
            _logger.LogError(ex, "ModuleTestViewModel CheckModulePass " + ex.StackTrace);
            RunTimerIfStopped();
        }
    }

    
    /// <summary>
    /// Builds the list for the current module in the order of its Steps, adding the translation
    /// whose key equals each step's InstructionKey. Steps with no matching translation are left out
    /// of the list. The method appends, so callers must first replace CurrentTranslation with a new
    /// collection.
    /// </summary>
    private void LoadTranslatedItemsOfCurrentModule()
    {
        try
        {
            foreach (var item in SelectedModules[currentModule].Steps)
            {
                Translation translation = SelectedTranslation.FirstOrDefault(x => x.TranslationKey == item.InstructionKey);
                if (translation != null)
                {
                    CurrentTranslation.Add(translation);
                }
            }
        }
        catch (Exception ex)
        {
            StopTimer();
            _logger.LogError(ex, "ModuleTestViewModel SetStepTest " + ex.StackTrace);
            RunTimerIfStopped();
        }
    }

    /// <summary>
    /// An async void tick handler; its work runs on a worker thread, so the property changes it
    /// causes are raised from there.
    /// </summary>
    private async void DebugDataTimer_Elapsed(object? sender, EventArgs e)
    {
        await Task.Run(async () =>
        {
            // The token expiry is compared with local time. The timer is stopped during ReLogin so
            // that no second tick starts while the token is being renewed.
            if (DateTime.Now >= Helpers.StateHelper.TokenExpiresOn)
            {
                StopTimer();
                await _apiService.ReLogin();
                RunTimerIfStopped();
            }

            await GetDebugData();
        });
    }

    /// <summary>
    /// Sends the current step's input to the server and acts on the returned status. Success
    /// completes the step, Failed stops polling and Waiting re-arms the timer. The finally block
    /// re-arms unless the step succeeded or failed, or the page was left.
    /// </summary>
    private async Task GetDebugData()
    {
        bool rearm = true;
        try
        {
            // While a step is waiting for user input, polling stops without calling the API; the
            // input handlers clear these flags before they arm the timer again.
            if (Helpers.StateHelper.InstallationTestResponse == null || HasInputNumeric || HasInputText || HasButton)
            {
                StopTimer();
                return;
            }

            // Only float and string steps send a value; Button steps and steps without input send
            // an empty string.
            string value = CurrentStep.ModuleStep.InputType == EInputType.InputFloat ? NumericText :
                CurrentStep.ModuleStep.InputType == EInputType.InputString ? StringText : string.Empty;

            ExecuteStepRequest executeStepRequest = new ExecuteStepRequest() { Value = value };

            debugData = new InstallationStepProgressInfo();
            debugData = await _apiService.TestByStepId(Helpers.StateHelper.IdToken,
                Helpers.StateHelper.InstallationTestResponse.UniqueId.ToString(), CurrentStep.UniqueId.ToString(),
                executeStepRequest);

            // A response that arrives after the page was left is dropped, so no state is changed.
            if (_hasExited)
            {
                return;
            }

            if (debugData != null)
            {
                if (debugData.TestStatus == ETestStatus.SUCCEEDED)
                {
                    NumericText = "";
                    StringText = "";
                    rearm = false;
                    HasInputText = HasButton = HasInputNumeric = false;

                    // TestCompleted loads the next step, and GetDeviceGeneralStats below still
                    // runs with this response.
                    TestCompleted();
                    SentrySdk.CaptureMessage($"Current Step({DisplayText}), Succeeded.");
                }
                else if (debugData.TestStatus == ETestStatus.FAILED)
                {
                    SentrySdk.CaptureMessage($"Current Step({DisplayText}), Failed.");
                    StopTimer();
                    rearm = false;
                    return;
                }
                else if (debugData.TestStatus == ETestStatus.RUNNING)
                {
                    RunTimerIfStopped();
                }

                // Statuses other than SUCCEEDED and FAILED also end up here, and the finally block
                // re-arms polling for them.
                GetDeviceGeneralStats(debugData);
            }
            else
            {
                // An empty response stops the timer, but rearm stays true, so the finally block
                // arms a new one.
                StopTimer();
            }
        }
        catch (Exception ex)
        {
            StopTimer();
            // Re-enables the input button after an error so the user can submit again; polling is
            // then resumed by the finally block.
            IsButtonCommandEnable = true;
            _logger.LogError(ex, "ModuleTestViewModel GetDebugData " + ex.StackTrace);
            SentrySdk.CaptureMessage("ModuleTestViewModel GetDebugData " + ex.StackTrace, SentryLevel.Error);
        }
        finally
        {
            if (rearm && !_hasExited)
            {
                RunTimerIfStopped();
            }
        }
    }

    /// <summary>
    /// Marks the current step as passed, both in its translation entry and in
    /// CurrentStep.Succeeded, and moves the index on by one. Once no entry in CurrentTranslation is
    /// left unsuccessful, Continue is enabled and labelled "NextModule" when more modules follow,
    /// otherwise "Continue". An empty list counts as all passed. While steps remain, the next one
    /// is loaded.
    /// </summary>
    private void TestCompleted()
    {
        StopTimer();
        Translation? translation =
            CurrentTranslation.Where(x => x.TranslationKey == CurrentStep.ModuleStep.InstructionKey.ToString())
                .FirstOrDefault();
        if (translation != null)
        {
            translation.IsRunning = false;
            translation.IsSuccessfull = true;
        }

        CurrentStep.Succeeded = true;
        Helpers.StateHelper.CurrentIndex = currentIndex = currentIndex + 1;
        if (!CurrentTranslation.Any(x => !x.IsSuccessfull))
        {
            IsNextEnabled = true;
            if (currentModule + 1 == SelectedModules.Count)
            {
                ContinueText = Helpers.Localization.Translator.Translate("Continue");
            }

            if (currentModule + 1 < SelectedModules.Count)
            {
                ContinueText = Helpers.Localization.Translator.Translate("NextModule");
                StopTimer();
            }
            else
            {
                ContinueText = Helpers.Localization.Translator.Translate("Continue");
            }
        }
        else
        {
            IsNextEnabled = false;
            LoadCurrentTestStep();
        }

        IsButtonCommandEnable = true;
    }

    /// <summary>
    /// Removes the tick handler and stops the timer only when it is running; a timer that has
    /// already fired keeps its handler.
    /// </summary>
    private void StopTimer()
    {
        if (_debugDataTimer != null && _debugDataTimer.IsRunning)
        {
            _debugDataTimer.Tick -= DebugDataTimer_Elapsed;
            _debugDataTimer.Stop();
        }
    }

    /// <summary>
    /// Ignition on and off are exclusive: turning one on clears the other, but turning one off
    /// leaves both false.
    /// </summary>
    public void TurnOnAndOff()
    {
        IsIgnitionOn = !IsIgnitionOn;
        if (IsIgnitionOn)
        {
            IsIgnitionOff = false;
        }
    }

    public void TurnOff()
    {
        IsIgnitionOff = !IsIgnitionOff;
        if (IsIgnitionOff)
        {
            IsIgnitionOn = false;
        }
    }

    public bool IsIgnitionOn
    {
        get => _isIgnitionOn;
        set
        {
            _isIgnitionOn = value;
            this.RaisePropertyChangedEvent("IsIgnitionOn");
        }
    }

    public bool IsIgnitionOff
    {
        get => _isIgnitionOff;
        set
        {
            _isIgnitionOff = value;
            this.RaisePropertyChangedEvent("IsIgnitionOff");
        }
    }

    /// <summary>
    /// With more modules left, CheckModulePass moves on only when every step of the current module
    /// has passed, and the step is then loaded and polled. On the last module a FAILED last result
    /// restarts polling; otherwise the installation is fetched when none is selected, and the app
    /// navigates to the finish page.
    /// </summary>
    public override async Task Continue()
    {
        IsNextEnabled = false;
        if (currentModule + 1 < SelectedModules.Count)
        {
            CheckModulePass();
            LoadCurrentTestStep();
            RunTimerIfStopped();
        }
        else
        {
            if (debugData != null && debugData.TestStatus == ETestStatus.FAILED)
            {
                RunTimerIfStopped();
            }
            else
            {
                if (Helpers.StateHelper.SelectedObject == null)
                {
                    var response =
                        await _apiService.GetInstallationById(Helpers.StateHelper.IdToken,
                            Helpers.StateHelper.InstallationId.ToString());
                    if (response != null)
                    {
                        // Navigation goes ahead even when the fetch returns nothing, leaving
                        // SelectedObject null.
                        Helpers.StateHelper.SelectedObject = response.Object;
                    }
                }

                await NavigationService.NavigateToAsync("FinishInstallaitionDevicePage");
            }
        }
    }

    /// <summary>
    /// Stored in Helpers.StateHelper rather than in a field, so the selection is shared with other
    /// pages; the same holds for every property below that reads StateHelper.
    /// </summary>
    public ObservableCollection<InstallationStep> SelectedModules
    {
        get => Helpers.StateHelper.SelectedModules;
        set
        {
            Helpers.StateHelper.SelectedModules = value;
            this.RaisePropertyChangedEvent("SelectedModules");
        }
    }

    public ObservableCollection<Translation> SelectedTranslation
    {
        get => Helpers.StateHelper.SelectedTranslation;
        set
        {
            Helpers.StateHelper.SelectedTranslation = value;
            this.RaisePropertyChangedEvent("SelectedTranslation");
        }
    }

    public string PageTitle
    {
        get => _pageTitle;
        set
        {
            _pageTitle = value;
            this.RaisePropertyChangedEvent("PageTitle");
        }
    }

    public ObservableCollection<Translation> CurrentTranslation
    {
        get => _currentTranslation;
        set
        {
            _currentTranslation = value;
            this.RaisePropertyChangedEvent("CurrentTranslation");
        }
    }

    /// <summary>
    /// Unlike the other properties, this one raises a change event only when the value actually
    /// changes.
    /// </summary>
    public float Progress
    {
        get => _progress;
        set
        {
            if (_progress != value)
            {
                _progress = value;
                OnPropertyChanged(nameof(Progress));
            }
        }
    }

    public bool HasInputNumeric
    {
        get => _hasInputNumeric;
        set
        {
            _hasInputNumeric = value;
            this.RaisePropertyChangedEvent("HasInputNumeric");
        }
    }

    public bool HasInputText
    {
        get => _hasInputText;
        set
        {
            _hasInputText = value;
            this.RaisePropertyChangedEvent("HasInputText");
        }
    }

    public bool HasButton
    {
        get => _hasButton;
        set
        {
            _hasButton = value;
            this.RaisePropertyChangedEvent("HasButton");
        }
    }

    public string NumericText
    {
        get => _numericText;
        set
        {
            _numericText = value;
            this.RaisePropertyChangedEvent("NumericText");
        }
    }

    public string StringText
    {
        get => _stringText;
        set
        {
            _stringText = value;
            this.RaisePropertyChangedEvent("StringText");
        }
    }

    public string DisplayText
    {
        get => _displayText;
        set
        {
            _displayText = value;
            this.RaisePropertyChangedEvent("DisplayText");
        }
    }

    public string ButtonStepText
    {
        get => _buttonStepText;
        set
        {
            _buttonStepText = value;
            this.RaisePropertyChangedEvent("ButtonStepText");
        }
    }

    public string Device
    {
        get => Helpers.StateHelper.Device;
        set
        {
            Helpers.StateHelper.Device = value;
            this.RaisePropertyChangedEvent("Device");
        }
    }

    public DateTime? LastCommunicationDateTime
    {
        get => Helpers.StateHelper.LastCommunicationDateTime;
        set
        {
            Helpers.StateHelper.LastCommunicationDateTime = value;
            this.RaisePropertyChangedEvent("LastCommunicationDateTime");
        }
    }

    public string InternalVoltage
    {
        get => Helpers.StateHelper.InternalVoltage;
        set
        {
            Helpers.StateHelper.InternalVoltage = value;
            this.RaisePropertyChangedEvent("InternalVoltage");
        }
    }

    public string ExternalVoltage
    {
        get => Helpers.StateHelper.ExternalVoltage;
        set
        {
            Helpers.StateHelper.ExternalVoltage = value;
            this.RaisePropertyChangedEvent("ExternalVoltage");
        }
    }

    public DateTime? LastUpdatedOn
    {
        get => Helpers.StateHelper.LastUpdatedOn;
        set
        {
            Helpers.StateHelper.LastUpdatedOn = value;
            this.RaisePropertyChangedEvent("LastUpdatedOn");
        }
    }

    public string IgnitionStatus
    {
        get => _ignitionStatus;
        set
        {
            _ignitionStatus = value;
            this.RaisePropertyChangedEvent("IgnitionStatus");
        }
    }

    public string CheckPropertyStringValue
    {
        get => Helpers.StateHelper.CheckPropertyStringValue;
        set
        {
            Helpers.StateHelper.CheckPropertyStringValue = value;
            this.RaisePropertyChangedEvent("CheckPropertyStringValue");
        }
    }

    public string CheckPropertyString
    {
        get => Helpers.StateHelper.CheckPropertyString;
        set
        {
            Helpers.StateHelper.CheckPropertyString = value;
            this.RaisePropertyChangedEvent("CheckPropertyString");
        }
    }

    public bool HascheckPropertyStringValue
    {
        get => Helpers.StateHelper.HascheckPropertyStringValue;
        set
        {
            Helpers.StateHelper.HascheckPropertyStringValue = value;
            this.RaisePropertyChangedEvent("HascheckPropertyStringValue");
        }
    }

    public bool IsButtonCommandEnable
    {
        get => _isButtonCommandEnable;
        set
        {
            _isButtonCommandEnable = value;
            this.RaisePropertyChangedEvent("IsButtonCommandEnable");
        }
    }

    /// <summary>
    /// The Continue label is translated once when the view model is built; TestCompleted later
    /// switches it to "NextModule" or "Continue".
    /// </summary>
    private string _continueText = Helpers.Localization.Translator.Translate("Continue");

    public string ContinueText
    {
        get => _continueText;
        set
        {
            _continueText = value;
            this.RaisePropertyChangedEvent("ContinueText");
        }
    }

    private bool _IsInputNumericEnabled = true;
    public bool IsInputNumericEnabled
    {
        get => _IsInputNumericEnabled;
        set
        {
            _IsInputNumericEnabled = value;
            this.RaisePropertyChangedEvent("IsInputNumericEnabled");
        }
    }

    private bool _IsInputTextEnabled = true;
    public bool IsInputTextEnabled
    {
        get => _IsInputTextEnabled;
        set
        {
            _IsInputTextEnabled = value;
            this.RaisePropertyChangedEvent("IsInputTextEnabled");
        }
    }

    /// <summary>
    /// Clearing all three flags hides the input controls and lets GetDebugData send the value
    /// instead of returning early, so it must run before the timer is armed.
    /// </summary>
    private void MarkInputProvided()
    {
        HasInputNumeric = false;
        HasInputText = false;
        HasButton = false;
    }

    /// <summary>
    /// Empty input is ignored and nothing is sent. Otherwise the controls are hidden, the button is
    /// disabled until TestCompleted or an error enables it again, and the next tick sends
    /// NumericText.
    /// </summary>
    public void NumericButton()
    {
        IsBusy = true;
        try
        {
            if (!string.IsNullOrEmpty(NumericText))
            {

                MarkInputProvided();
                // The enabled flag is switched off and back on, so bound views get two change
                // notifications even though the value ends up the same.
                IsInputNumericEnabled = false;
                IsInputNumericEnabled = true;
                IsButtonCommandEnable = false;
                RunTimerIfStopped();
            }
        }
        catch (Exception ex)
        {
            StopTimer();
            _logger.LogError(ex, "");
            IsBusy = false;
            RunTimerIfStopped();
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Works like NumericButton, but the next tick sends StringText.
    /// </summary>
    public void StringButton()
    {
        IsBusy = true;
        try
        {
            if (!string.IsNullOrEmpty(StringText))
            {
                MarkInputProvided();
                // Force property change notification even with same value
                IsInputTextEnabled = false;
                IsInputTextEnabled = true;
                IsButtonCommandEnable = false;
                RunTimerIfStopped();
            }
        }
        catch (Exception ex)
        {
            StopTimer();
            _logger.LogError(ex, "");
            IsBusy = false;
            RunTimerIfStopped();
        }
        finally
        {
            IsBusy = false;
        }
    }



    /// <summary>
    /// Needs no value, because GetDebugData sends an empty string for Button steps; the tap alone
    /// lets polling resume.
    /// </summary>
    public void ButtonCommand()
    {
        IsBusy = true;
        try
        {
            MarkInputProvided();
            IsButtonCommandEnable = false;
           
            RunTimerIfStopped();
        }
        catch (Exception ex)
        {
            StopTimer();
            _logger.LogError(ex, "");
            IsBusy = false;
            RunTimerIfStopped();
        }
        finally
        {
            IsBusy = false;
        }
    }



    public void OnDisAppearing()
    {
        PerformCleanUpOnExit();
    }

    /// <summary>
    /// Exit is recorded and polling stopped only when the page is left for good; during a history
    /// visit the timer keeps running and its results are still applied. HasModuleTestPage is
    /// cleared in both cases.
    /// </summary>
    private void PerformCleanUpOnExit()
    {
        try
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                DeviceDisplay.Current.KeepScreenOn = false;
            });
            if (!IsVisitingHistory)
            {
                _hasExited = true;
                StopTimer();
            }
        }
        catch (Exception ex)
        {
            StopTimer();
            IsBusy = false;
           _logger.LogError(ex, "ModuleTestViewModel OnDisAppearing " + ex.Message);
        }
        finally
        {
            Helpers.StateHelper.HasModuleTestPage = false;
        }
    }
    /// <summary>
    /// Cleans up before the base navigation, so polling stops even though the page is left through
    /// the home action.
    /// </summary>
    public override Task HomeAsync()
    {
        PerformCleanUpOnExit();
        return base.HomeAsync();
    }
}
