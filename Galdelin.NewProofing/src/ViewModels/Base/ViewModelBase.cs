/*
 * Base for page view models. It exposes back, home and continue commands, two busy flags (one for
 * general work, one for the continue step) and environment values read from preferences. Derived
 * classes supply Continue, and the continue command is enabled only while IsNextEnabled is true
 * and IsNextBusy is false. Actions passed to HandleAction or HandleContinueAction run with the
 * matching busy flag set, and any exception they throw is swallowed. An EnvironmentMessage from
 * the weak reference messenger makes bound views re-read the environment properties.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Galdelin.Domain;
using Galdelin.NewProofing.Interface;
using Galdelin.NewProofing.Models;
using Galdelin.NewProofing.Models.WeakRefs;
using Galdelin.NewProofing.Services.Navigation;
using Galdelin.NewProofing.Sylevex.Model;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;

namespace Galdelin.NewProofing.ViewModels.Base;

public abstract class ViewModelBase : ObservableObject
{


    private IDialogService _dialogService;

    public abstract Task Continue();

    private bool _isBusy;
    private bool _isNextBusy;

    public Command NavigateBackCommand
    {
        get
        {
            return new Command(async () =>
            {
                await NavigateBackAsync();
            });
        }
    }


    public Command HomeCommand
    {
        get
        {
            return new Command(async () => { await HomeAsync(); });

        }
    }


    /// <summary>
    /// A new Command is built on every read, and its can-execute check reads CanExecuteNext.
    /// Raising a change for ContinueCommand therefore makes bindings fetch a command that reflects
    /// the current state.
    /// </summary>
    public Command ContinueCommand
    {
        get
        {
            return new Command(async () => { await ExecuteNext(); }, () => { return CanExecuteNext; });
        }
    }

    public bool CanExecuteNext => IsNextEnabled && !IsNextBusy;

    public event EventHandler<BeaconData> OnTagUpdated;

    protected void RaisePropertyChangedEvent([CallerMemberName] string propertyName = null)
    {
        OnPropertyChanged(propertyName);
    }
    public bool IsBusy
    {
        get => _isBusy;
        set => SetProperty(ref _isBusy, value);
    }

    public bool IsNextBusy
    {
        get => _isNextBusy;
        set
        {
            if (SetProperty(ref _isNextBusy, value))
            {
                OnPropertyChanged(nameof(CanExecuteNext));
                OnPropertyChanged(nameof(ContinueCommand));
            }
        }
    }

    public INavigationService NavigationService { get; }

    public ViewModelBase(INavigationService navigationService, IDialogService dialogService)
    {
        NavigationService = navigationService;
        _dialogService = dialogService;

        // The weak reference messenger holds this view model weakly, so the registration alone
        // does not keep it alive.
        WeakReferenceMessenger.Default.Register<EnvironmentMessage>(this, (r, m) =>
        {
            OnPropertyChanged(nameof(CurrentEnvironment));
            OnPropertyChanged(nameof(IsNotProduction));
        });
    }

    public virtual async Task NavigateBackAsync()
    {
        await NavigationService.PopAsync();
    }

    public virtual async Task HomeAsync()
    {
        await HandleAction(async () =>
        {
            // Only a Yes answer discards the installation: the event is sent to Sentry, the shared
            // state is cleared, the navigation stack is popped to its root and the shell goes to
            // the home route.
            bool response = await _dialogService.ShowConfirmationAsync("Confirm?", "Are you sure you want to discard your current installation changes?");
            if (response == true)
            {
                Sentry.SentrySdk.CaptureMessage("User cancelled Installation with header cancel button.", Sentry.SentryLevel.Info);
                Helpers.StateHelper.Clear();
                await Shell.Current.Navigation.PopToRootAsync();
                await NavigationService.NavigateToAsync("//HomePage");
            }
        });
    }


    public async Task HandleAction(Func<Task> action)
    {
        IsBusy = true;
        try
        {
            // Any exception from the action is caught and dropped, so callers never see failures;
            // IsBusy is cleared in finally either way.
            await action?.Invoke();
            return;
        }
        catch
        {
            return;
        }
        finally
        {
            IsBusy = false;
        }
    }

    public async Task HandleContinueAction(Func<Task> action)
    {
        IsNextBusy = true;
        try
        {
            // Same pattern as HandleAction but toggling IsNextBusy, which also disables the
            // continue command while the action runs.
            await action?.Invoke();
            return;
        }
        catch
        {
            IsNextBusy = false;
            return;
        }
        finally
        {
            IsNextBusy = false;
        }
    }


    private bool _isNextEnabled;
    public bool IsNextEnabled
    {
        get => _isNextEnabled;
        set
        {
            if (SetProperty(ref _isNextEnabled, value))
            {
                OnPropertyChanged(nameof(CanExecuteNext));
                OnPropertyChanged(nameof(ContinueCommand));
            }

        }
    }

    public async Task ExecuteNext()
    {
        await Continue();
    }
    public void InvokeOnTagUpdate(BeaconData beaconEvent)
    {
        // Subscribers receive a null sender and only the beacon data.
        OnTagUpdated?.Invoke(null, beaconEvent);
    }

    /// <summary>
    /// Falls back to Production when no environment has been saved, so IsNotProduction is false by
    /// default.
    /// </summary>
    public string CurrentEnvironment => Preferences.Default.Get<string>("AppEnvironment", "Production");
    public bool IsNotProduction => CurrentEnvironment != "Production";

}
