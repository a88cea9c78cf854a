/*
 * Shows a device's message history and refreshes it on a repeating cycle. On appearing it fetches
 * the selected device's events and maps each event's metadata fields into a DeviceIndicatorsModel
 * row in HistoryItems. It then arms a one-shot dispatcher timer; each tick renews the login if the
 * token has expired, refetches, replaces the list and arms the timer again. A separate countdown
 * loop updates CountDownValue every half second while the timer waits. The device commands,
 * including the file upload, call the API service and report the outcome through the success and
 * failure texts, the visibility flags and APICallCompleted.
 */
using static Galdelin.Domain.Constants.Objects;
using Galdelin.Domain.Responses.Devices;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Interface;
using Galdelin.NewProofing.Models;
using Galdelin.NewProofing.Services.Customer;
using Galdelin.NewProofing.Services.Navigation;
using Galdelin.NewProofing.ViewModels.Base;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Galdelin.NewProofing.ViewModels
{
    public class MessageHistoryViewModel : ViewModelBase
    {
        /// <summary>
        /// Moment the current countdown began. UpdateCountDownText subtracts it from the current
        /// time to get the seconds left.
        /// </summary>
        DateTime _startTime;
        /// <summary>
        /// Replaced on every StartOrRestartCountDown. It is cancelled by StopTimer, by the
        /// countdown loop when it reaches zero, and by the exit cleanup, which also disposes it.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        private readonly IApiService _apiService;
        public readonly ILogger<MessageHistoryViewModel> _logger;
        /// <summary>
        /// Raised with the API result after each device command, after the success or failure text
        /// is set and before IsBusy is cleared.
        /// </summary>
        public event APICallCompletedEventHandler<bool> APICallCompleted;
        public event ScrollToTop ScrollToTopEvent;
        /// <summary>
        /// Raised by the upload menu command. The upload itself runs only when UploadPLFile is
        /// called with the prepared content.
        /// </summary>
        public event PickFileEvent OnPickFile;

        private bool _hasShowOptions;
        /// <summary>
        /// Switched by DeviceCommand and cleared at the start of each device command, so the
        /// options menu closes once one is chosen.
        /// </summary>
        public bool HasShowOptions
        {
            get => _hasShowOptions;
            set
            {
                _hasShowOptions = value;
                RaisePropertyChangedEvent(nameof(HasShowOptions));
            }
        }

        private bool successVisibility;
        private bool failureVisibility;
        private string? successText;
        private string? failureText;

        /// <summary>
        /// Setting this to true forces SuccessVisibility to false, so at most one banner shows.
        /// There is no endless loop: the nested setter receives false and skips its own branch.
        /// </summary>
        public bool FailureVisibility
        {
            get => failureVisibility;
            set
            {
                failureVisibility = value;
                if (value)
                {
                    SuccessVisibility = false;
                }

                RaisePropertyChangedEvent(nameof(FailureVisibility));
            }
        }

        public bool SuccessVisibility
        {
            get => successVisibility;
            set
            {
                successVisibility = value;
                if (value)
                {
                    FailureVisibility = false;
                }

                RaisePropertyChangedEvent(nameof(SuccessVisibility));
            }
        }

        public string SuccessText
        {
            get => successText;
            set
            {
                successText = value;
                RaisePropertyChangedEvent(nameof(SuccessText));
            }
        }

        public string FailureText
        {
            get => failureText;
            set
            {
                failureText = value;
                RaisePropertyChangedEvent(nameof(FailureText));
            }
        }

        private bool moreRecordsLoading;
        
        /// <summary>
        /// Set only around the timer-driven refresh in ScheduleCalling. The first load in
        /// OnAppearing uses IsBusy instead.
        /// </summary>
        public bool MoreRecordsLoading
        {
            get => moreRecordsLoading;
            set
            {
                moreRecordsLoading = value;
                RaisePropertyChangedEvent(nameof(MoreRecordsLoading));
            }
        }

        /// <summary>
        /// One-shot timer that schedules each refresh. OnAppearing sets it to null so that
        /// RunTimerIfStopped builds a new one.
        /// </summary>
        Microsoft.Maui.Dispatching.IDispatcherTimer _debugDataTimer;
        /// <summary>
        /// Guards _isPageActive and the timer start in RunTimerIfStopped against the cleanup. This
        /// stops a start queued on a background task from running after the page has gone.
        /// </summary>
        private readonly object _timerLock = new object();
        private bool _isPageActive;
        private int step = 20;
        private int page = 1;
        /// <summary>
        /// Seconds between refreshes. It is also the value the countdown starts from.
        /// </summary>
        private const int defaultFrequencyOfTimer = 10;
        /// <summary>
        /// Changed only by Clear and by the inserts that InsertRows posts to the main thread,
        /// because the collection is bound to the UI.
        /// </summary>
        public ObservableCollection<DeviceIndicatorsModel> HistoryItems { get; private set; } = new ObservableCollection<DeviceIndicatorsModel>();

        public MessageHistoryViewModel(
                INavigationService navigationService,
                IApiService apiService,
                ILogger<MessageHistoryViewModel> logger,
                IDialogService dialogService)
            : base(navigationService, dialogService)
        {
            _apiService = apiService;
            _logger = logger;
        }

        /// <summary>
        /// Each read builds a new Command around the handler.
        /// </summary>
        public Command OnAppearingCommand => new Command(async () => await OnAppearing());
        public Command OnDisAppearingCommand => new Command(() => OnDisAppearing());
        
        int _countDownValue = defaultFrequencyOfTimer;

        public int CountDownValue
        {
            get => _countDownValue;
            set
            {
                _countDownValue = value;
                RaisePropertyChangedEvent(nameof(CountDownValue));
            }
        }

        /// <summary>
        /// Alerts and returns early, without starting the timer, when there is no device. Otherwise
        /// it loads the latest history with the third argument set to 0, fills the list and starts
        /// the refresh cycle. The rows are posted to the main thread, so some may still be arriving
        /// after IsBusy turns false.
        /// </summary>
        public async Task OnAppearing()
        {
            if (String.IsNullOrEmpty(StateHelper.SaveInstallation.DeviceId.ToString()))
            {
                await Application.Current.MainPage?.DisplayAlert("Failed", "Device not selected!", "Ok");
                return;
            }

            _startTime = DateTime.Now;

            CountDownValue = defaultFrequencyOfTimer;
            // Drops the old timer so that RunTimerIfStopped creates and starts a new one for this
            // visit.
            _debugDataTimer = null;
            _isPageActive = true;

            DeviceDisplay.Current.KeepScreenOn = true;

            IsBusy = true;
            var callResult = await _apiService.GetUpdatedHistory(StateHelper.IdToken, StateHelper.SaveInstallation.DeviceId.ToString(), 0);
            if (callResult != null)
            {
                HistoryItems.Clear();
                await Task.Run(() => InsertRows(callResult));
            }

            IsBusy = false;

            RunTimerIfStopped();
            IsNextEnabled = true;
        }
        public void OnDisAppearing()
        {
            PerformCleanUpOnExit();
        }

        /// <summary>
        /// Clears _isPageActive and stops the timer inside the lock, so a start still pending in
        /// RunTimerIfStopped finds the page inactive. It then cancels and disposes the countdown
        /// token source and ignores any exception from doing so. The disposed instance stays in the
        /// field until StartOrRestartCountDown replaces it.
        /// </summary>
        void PerformCleanUpOnExit()
        {
            lock (_timerLock)
            {
                _isPageActive = false;
                StopTimer();
            }
            try
            {
                if (_cancellationTokenSource != null)
                {
                    _cancellationTokenSource?.Cancel();
                    _cancellationTokenSource.Dispose();
                }
            }
            catch { }
        }

        /// <summary>
        /// Cleans up before navigating back, so no refresh tick fires for a page that is no longer
        /// shown.
        /// </summary>
        public override Task HomeAsync()
        {
            PerformCleanUpOnExit();

            NavigateBackCommand?.Execute(null);

            return Task.CompletedTask;
        }
        /// <summary>
        /// Does the timer-driven refresh. It fetches the same data as OnAppearing, replaces the
        /// list and raises ScrollToTopEvent after the inserts are queued. It re-arms the timer even
        /// when the result is null. When no device is selected it returns before RunTimerIfStopped,
        /// so the refresh cycle ends there.
        /// </summary>
        async Task ScheduleCalling()
        {
            if (String.IsNullOrEmpty(StateHelper.SaveInstallation.DeviceId.ToString()))
            {
                await Application.Current?.MainPage?.DisplayAlert("Failed", "Device not selected!", "Ok");
                return;
            }

            MoreRecordsLoading = true;
            var callResult = await _apiService.GetUpdatedHistory(StateHelper.IdToken, StateHelper.SaveInstallation.DeviceId.ToString(), 0);
            if (callResult != null)
            {
                HistoryItems.Clear();
                await Task.Run(() => InsertRows(callResult));
                ScrollToTopEvent?.Invoke();
            }
            MoreRecordsLoading = false;
            RunTimerIfStopped();
        }

        /// <summary>
        /// Runs on the thread pool. When inserting at the beginning the input is reversed, so that
        /// each insert at index 0 keeps the original order. For example, A,B,C is reversed to
        /// C,B,A, and after the inserts the top of the list reads A,B,C. Both callers here use the
        /// default, which appends rows in the order received.
        /// </summary>
        private void InsertRows(IEnumerable<DeviceMetadataParsedEventResponse> itemsToDiplay, bool insertInTheBeginning = false)
        {
            if (insertInTheBeginning)
            {
                itemsToDiplay = itemsToDiplay.Reverse();
            }

            foreach (var item in itemsToDiplay)
            {
                var model = new DeviceIndicatorsModel();
                // A missing enqueue time becomes default(DateTime) before it is converted to local
                // time.
                model.EventDate = item.EventEnqueuedUtcTime.GetValueOrDefault().ToLocalTime().ToShortTimeString();
                var internalBatteryVoltageField = item.Metadata.FirstOrDefault(x => x.FieldId == InternalFields.BATTERY_VOLTAGE);
                if (internalBatteryVoltageField != null)
                {
                    var stringValue = internalBatteryVoltageField.Value.Replace(',', '.');
                    var doubleValue = Convert.ToDouble(stringValue, CultureInfo.InvariantCulture);
                    model.BatteryVoltage = String.Format(CultureInfo.InvariantCulture, "{0:0.00}", doubleValue);
                }
                var externalBatteryVoltageField = item.Metadata.FirstOrDefault(x => x.FieldId == InternalFields.ExternalVoltageField);
                if (externalBatteryVoltageField != null)
                {
                    // Uses the same comma-to-dot normalization and two-decimal formatting as the
                    // internal battery voltage.
                    var stringValue = externalBatteryVoltageField.Value.Replace(',', '.');
                    var doubleValue = Convert.ToDouble(stringValue, CultureInfo.InvariantCulture);
                    model.ExternalVoltage = String.Format(CultureInfo.InvariantCulture, "{0:0.00}", doubleValue);
                }
                var positionField = item.Metadata.FirstOrDefault(x => x.FieldId == InternalFields.GpsPosition);
                if (positionField != null)
                {
                    model.GpsPosition = positionField.Value;

                }
                var satellitesField = item.Metadata.FirstOrDefault(x => x.FieldId == InternalFields.SatellitesInUse);
                if (satellitesField != null)
                {
                    model.GPSSatellites = satellitesField.Value;
                }
                var ignitionField = item.Metadata.FirstOrDefault(x => x.FieldId == InternalFields.IgnitionField);
                if (ignitionField != null)
                {
                    model.Ignition = ignitionField.Value;
                }
                var immobilizerField = item.Metadata.FirstOrDefault(x => x.FieldId == InternalFields.ImmobilizerEnabledField);
                if (immobilizerField != null)
                {
                    model.Immobilizer = immobilizerField.Value;
                }
                var pzswitchField = item.Metadata.FirstOrDefault(x => x.FieldId == InternalFields.PZSwitchField);
                if (pzswitchField != null)
                {
                    // "True", in any letter case, shows as "Z". Any other value shows as "P".
                    model.PZSwitch = pzswitchField.Value.Equals("True", StringComparison.OrdinalIgnoreCase) ? "Z" : "P";
                }
                var alarmField = item.Metadata.FirstOrDefault(x => x.FieldId == InternalFields.AlarmField);
                if (alarmField != null)
                {
                    model.Alarm = alarmField.Value;
                }
                var driverIdField = item.Metadata.FirstOrDefault(x => x.FieldId == InternalFields.DRIVER_ID);
                if (driverIdField != null)
                {
                    model.DriverId = driverIdField.Value;
                }
                var engineRunningField = item.Metadata.FirstOrDefault(x => x.FieldId == InternalFields.EngineRunningField);
                if (engineRunningField != null)
                {
                    model.EngineRunning = engineRunningField.Value;
                }

                // The collection is bound to the UI, so every add or insert is posted to the main
                // thread rather than made from this background thread.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    if (insertInTheBeginning)
                    {
                        HistoryItems.Insert(0, model);
                    }
                    else
                    {
                        HistoryItems.Add(model);
                    }
                });
            }
        }

        /// <summary>
        /// Shows or hides the options menu.
        /// </summary>
        public Command DeviceCommand => new Command(() =>
        {
            HasShowOptions = !HasShowOptions;
        });

        public Command EnableImmobilizerCommand => new Command(async () => await EnableImmobilizerRequest());
        public Command DisableImmobilizerCommand => new Command(async () => await DisableImmobilizerRequest());
        public Command AutoCANCommand => new Command(async () => await SendAutoCANRequest());
        public Command ResetGPSCommand => new Command(async () => await ResetGPS());
        public Command UploadPLFileCommand => new Command(() => TriggerFileOpenDialog());
        public Command ResetDeviceCommand => new Command(async () => await ResetDevice());

        /// <summary>
        /// Works the same way as the other device commands: close the menu, set busy, make one API
        /// call for the selected device, show the matching banner, raise APICallCompleted, then
        /// clear busy.
        /// </summary>
        private async Task SendAutoCANRequest()
        {
            HasShowOptions = false;

            IsBusy = true;
            bool success = await _apiService.ConnectDeviceToManufacturer(StateHelper.IdToken, StateHelper.SaveInstallation.DeviceId.ToString());
            if (success)
            {
                SuccessText = "AutoCAN request successful!";
                SuccessVisibility = true;
            }
            else
            {
                FailureText = "AutoCAN request failed.";
                FailureVisibility = true;
            }

            APICallCompleted?.Invoke(success);

            IsBusy = false;
        }
        private async Task EnableImmobilizerRequest()
        {
            HasShowOptions = false;

            IsBusy = true;
            bool success = await _apiService.EnableImmobilizer(StateHelper.IdToken, StateHelper.SaveInstallation.DeviceId.ToString());
            if (success)
            {
                SuccessText = "Immobilizer enabled!";
                SuccessVisibility = true;
            }
            else
            {
                FailureText = "Failed to enable immobilizer.";
                FailureVisibility = true;
            }

            APICallCompleted?.Invoke(success);

            IsBusy = false;
        }
        private async Task DisableImmobilizerRequest()
        {
            HasShowOptions = false;

            IsBusy = true;
            bool success = await _apiService.DisableImmobilizer(StateHelper.IdToken, StateHelper.SaveInstallation.DeviceId.ToString());
            if (success)
            {
                SuccessText = "Immobilizer disabled!";
                SuccessVisibility = true;
            }
            else
            {
                FailureText = "Failed to disable immobilizer.";
                FailureVisibility = true;
            }

            APICallCompleted?.Invoke(success);

            IsBusy = false;
        }
        private async Task ResetGPS()
        {
            HasShowOptions = false;

            IsBusy = true;
            bool success = await _apiService.SendResetGPSCommand(StateHelper.IdToken, StateHelper.SaveInstallation.DeviceId.ToString());
            if (success)
            {
                SuccessText = "Resetting GPS successful!";
                SuccessVisibility = true;
            }
            else
            {
                FailureText = "Resetting GPS failed.";
                FailureVisibility = true;
            }

            APICallCompleted?.Invoke(success);

            IsBusy = false;
        }

        /// <summary>
        /// Closes the menu and asks the subscriber to pick a file. No API call is made here.
        /// </summary>
        void TriggerFileOpenDialog()
        {
            HasShowOptions = false;
            OnPickFile?.Invoke();
        }

        /// <summary>
        /// Public entry for the upload once the content is built. It leaves HasShowOptions alone
        /// because TriggerFileOpenDialog has already closed the menu.
        /// </summary>
        public async Task UploadPLFile(MultipartFormDataContent streamContent)
        {
            IsBusy = true;
            bool success = await _apiService.SendPLFileToDeviceCommand(StateHelper.IdToken, StateHelper.SaveInstallation.DeviceId.ToString(), streamContent);
            if (success)
            {
                SuccessText = "PL file sent successfully!";
                SuccessVisibility = true;
            }
            else
            {
                FailureText = "Sending PL file failed.";
                FailureVisibility = true;
            }

            APICallCompleted?.Invoke(success);

            IsBusy = false;
        }

        /// <summary>
        /// Sends the reset-device command using the same busy, banner and event pattern as the
        /// other commands.
        /// </summary>
        private async Task ResetDevice()
        {
            HasShowOptions = false;

            IsBusy = true;
            bool success = await _apiService.SendResetDeviceCommand(StateHelper.IdToken, StateHelper.SaveInstallation.DeviceId.ToString());
            if (success)
            {
                SuccessText = "Resetting GPS successful!";
                SuccessVisibility = true;
            }
            else
            {
                FailureText = "Resetting GPS failed.";
                FailureVisibility = true;
            }

            APICallCompleted?.Invoke(success);

            IsBusy = false;
        }

        /// <summary>
        /// On the thread pool, creates the timer if there is none. It attaches the tick handler
        /// only while the timer is not running, matching StopTimer's detach, and starts the timer
        /// only if the page is still active. The countdown is restarted separately.
        /// </summary>
        void RunTimerIfStopped()
        {
            // Create Time if not exist
            Task.Run(() => 
            {
                if (_debugDataTimer == null)
                {
                    _debugDataTimer = Application.Current.Dispatcher.CreateTimer();
                    _debugDataTimer.Interval = TimeSpan.FromSeconds(defaultFrequencyOfTimer);
                    // Non-repeating, so one tick leads to one refresh. The next refresh is armed
                    // only after ScheduleCalling finishes.
                    _debugDataTimer.IsRepeating = false;
                }

                if (!_debugDataTimer.IsRunning)
                {
                    _debugDataTimer.Tick += DebugDataTimer_Elapsed;
                }
                lock (_timerLock)
                {
                    if (_isPageActive)
                    {
                        _debugDataTimer.Start();
                    }
                }
            });

            // Start or Restart count down timer
            StartOrRestartCountDown();
        }

        /// <summary>
        /// Does its work on the main thread. It renews the login when the current time has reached
        /// TokenExpiresOn. StopTimer runs before the refresh so that the handler is detached before
        /// RunTimerIfStopped attaches it again, which keeps it from being attached twice.
        /// </summary>
        async void DebugDataTimer_Elapsed(object sender, EventArgs e)
        {
            await MainThread.InvokeOnMainThreadAsync(async () =>
            {
                // Checkin token expire everytime api is called
                if (DateTime.Now >= StateHelper.TokenExpiresOn)
                {
                    await _apiService.ReLogin();
                }
                StopTimer();
                await ScheduleCalling();
            });
        }

        /// <summary>
        /// This always detaches the tick handler. When the timer is running, it also stops it and
        /// cancels the countdown loop so the displayed seconds stop with the timer.
        /// </summary>
        void StopTimer()
        {
            // Detaching even when the timer is not running matters because RunTimerIfStopped
            // attaches the handler whenever the timer is idle.
            if (_debugDataTimer != null)
            {
                _debugDataTimer.Tick -= DebugDataTimer_Elapsed;
            }
            if (_debugDataTimer != null && _debugDataTimer.IsRunning)
            {
                _debugDataTimer.Stop();
                _cancellationTokenSource?.Cancel();
            }
        }

        /// <summary>
        /// Nothing to do on continue for this page.
        /// </summary>
        public override Task Continue()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Shows the full count at once on the main thread. On a background task it then records a
        /// new start time and a new token source before the loop begins.
        /// </summary>
        void StartOrRestartCountDown()
        {
            MainThread.BeginInvokeOnMainThread(() =>
            {
                CountDownValue = defaultFrequencyOfTimer;
            });

            //Get date time when the delay started
            Task.Run(async () =>
            {
                _startTime = DateTime.Now;
                _cancellationTokenSource = new CancellationTokenSource();
                await UpdateCountDownText();
            });
        }
        /// <summary>
        /// Polls every 500 ms. The seconds left are the interval minus the elapsed time, truncated
        /// toward zero; for example, 3.7 s elapsed gives (int)6.3 = 6. Any elapsed time from just
        /// over 9 s to just under 11 s gives 0, which cancels the loop. StopTimer or the cleanup
        /// can also end it early.
        /// </summary>
        async Task UpdateCountDownText()
        {
            while (!_cancellationTokenSource.IsCancellationRequested)
            {
                var timeDiff = DateTime.Now - _startTime;

                //Work out how many seconds need to be counted down so far
                int secondsRemaining = (int)(defaultFrequencyOfTimer - timeDiff.TotalSeconds);
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    CountDownValue = secondsRemaining;
                });
                if (secondsRemaining == 0)
                {
                    _cancellationTokenSource.Cancel();
                    return;
                }
                await Task.Delay(500);
            }
        }

        /// <summary>
        /// Used by APICallCompleted to carry the result of a device command.
        /// </summary>
        public delegate void APICallCompletedEventHandler<T>(T result);
        /// <summary>
        /// Returns a Task, but OnPickFile is raised without awaiting it.
        /// </summary>
        public delegate Task PickFileEvent();
        public delegate void ScrollToTop();
    }
}
