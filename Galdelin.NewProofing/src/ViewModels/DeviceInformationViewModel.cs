/*
 * Runs the device information page: it lists the current device's metadata and offers the
 * Uninstall, Move, Replace, Malfunction and SCM actions behind a toggled actions button. Each
 * action runs inside the base HandleContinueAction and turns its own Is*Enabled flag off while it
 * runs. It starts a new installation through IApiService.StartInstallation and writes the new id
 * and installation type into the shared StateHelper state. It then starts navigation to the next
 * page and removes this page from the stack. Malfunction and SCM go through
 * CreateInstallationForModulesPage, which also needs an earlier modules test for the account and
 * creates a new modules test from its module ids. HasShowOptions drives the text, icon and colors
 * of the actions button.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Requests.Installations;
using Galdelin.Domain.Requests.Installations.Tests;
using System;
using System.Collections.ObjectModel;
using Galdelin.Domain.Responses.DeviceTypes;
using Galdelin.Domain.Responses.Objects;
using Galdelin.Domain.Responses.ObjectTypes;
using Galdelin.NewProofing.Enums;
using Galdelin.NewProofing.Extensions;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Helpers.Localization;
using Galdelin.NewProofing.Services.Customer;
using Galdelin.NewProofing.Services.Navigation;
using Galdelin.NewProofing.ViewModels.Base;
using Galdelin.NewProofing.Views;
using Galdelin.NewProofing.Views.PopUps;
using CommunityToolkit.Mvvm.Messaging;
using Sentry;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Galdelin.Domain.Requests.Objects;
using Galdelin.Domain.Responses.Installations;
using Galdelin.Domain.Responses.Installations.Tests;
using Galdelin.NewProofing.Interface;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using static Galdelin.NewProofing.Views.PopUps.UninstallPopUp;
using Colors = Microsoft.Maui.Graphics.Colors;
using Application = Microsoft.Maui.Controls.Application;
namespace Galdelin.NewProofing.ViewModels;

public class DeviceInformationViewModel : ViewModelBase
{
    #region Delegate

    /// <summary>
    /// Async close callback; OnClose is raised with true by CloseUninstallPopupCommand, whatever
    /// parameter the command receives.
    /// </summary>
    public delegate Task CloseHandler<T>(T result);
    public event CloseHandler<bool> OnClose;

    #endregion
    /// <summary>
    /// Holds the popup most recently opened by ShowUninstallPopUp; Uninstall closes it after a
    /// successful call, so it expects the popup to have been shown first.
    /// </summary>
    private UninstallPopUp popUp;
    private readonly IApiService _apiService;
    public IPopupService _popupService;
    #region Constructor

    public DeviceInformationViewModel(INavigationService navigationService, IApiService apiService,
        IPopupService popupService, IDialogService dialogService) : base(navigationService, dialogService)
    {
        _apiService = apiService;
        _popupService = popupService;
    }

    #endregion
    #region Commands

    /// <summary>
    /// These commands are expression-bodied, so every read of a property builds a new Command; each
    /// canExecute delegate reads its Is*Enabled flag at the moment it is asked.
    /// </summary>
    public Command DisappearingCommand => new(async () => await Disappearing());
    public Command OnAppearingCommand => new(() => OnAppearing());
    public Command ShowUninstallCommand => new(p => ShowUninstallPopUp(), p => IsUninstallEnabled);
    public Command UninstallCommand => new(async p => await Uninstall(), p => IsUninstallEnabled);
    public Command CloseUninstallPopupCommand => new(async result => await OnClose?.Invoke(true));
    public Command MoveCommand => new(async p => await Move(), p => IsMoveEnabled);
    public Command ReplaceCommand => new(async p => await Replace(), p => IsReplaceEnabled);
    public Command   MalfunctionCommand => new(async p => await Malfunction(), p => IsMalfunctionEnabled);
    public Command   SCMCommand => new(async p => await SCM(),   p => IsSCMEnabled);
    public bool CanExecuteMessageHistory { get; set; } = true;
    /// <summary>
    /// Runs on a worker thread: clears CanExecuteMessageHistory, waits 200 ms, then queues
    /// navigation on the main thread. BeginInvokeOnMainThread only queues the call, so the flag is
    /// set back to true before the navigation has finished.
    /// </summary>
    public Command MessageHistoryCommand =>
        new(async () => 
        { 
            await Task.Run(() => 
            { 
                CanExecuteMessageHistory = false;
                
                Thread.Sleep(200);
            
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    await NavigationService.NavigateToAsync("MessageHistoryPage" );
                });
                
                
                CanExecuteMessageHistory = true;
            });
        }, 
                () => CanExecuteMessageHistory );

    #endregion

    #region Methods

    /// <summary>
    /// Rebuilds the metadata rows each time the page appears. The labels are fixed, untranslated
    /// strings. The rows are cleared first, so a second appearance does not add them
    /// again.
    /// </summary>
    public void OnAppearing()
    {
        // Setting HasShowOptions to false also resets the button to its collapsed "Actions" look
        // through that property's setter.
        IsBusy = false;
        IsNextEnabled = true;
        HasShowOptions = false;

        DeviceMetadata.Clear();
        DeviceMetadata.Add(new MiscData("Invoice Owner",AccountName));
        DeviceMetadata.Add(new MiscData("Service", Service));
        DeviceMetadata.Add(new MiscData("Object Name", ObjectName));
        DeviceMetadata.Add(new MiscData("Object Type",  ObjectType));

        // Each installation information entry adds one row after the four fixed rows; two entries
        // give six rows in total.
        if (StateHelper.InstallationInformation != null && StateHelper.InstallationInformation.Count() > 0 )
        {
            foreach (var data in StateHelper.InstallationInformation)
            {
                DeviceMetadata.Add(new MiscData(data.FieldLabel, data.Value));
            }
        }
       
    }

    /// <summary>
    /// A new popup is built on every call, with this view model passed to it, and is stored in
    /// popUp so Uninstall can close it.
    /// </summary>
    public void ShowUninstallPopUp()
    {
        _popupService.ShowPopup(popUp = new UninstallPopUp(this));
    }

    #endregion

    #region Properties

    /// <summary>
    /// All five action flags start enabled, so every action command can run when the page first
    /// opens.
    /// </summary>
    private bool _IsUninstallEnabled = true, _IsMoveEnabled = true, _IsReplaceEnabled = true, _IsMalfunctionEnabled = true, _IsSCMEnabled = true;
    public bool IsUninstallEnabled
    {
        get => _IsUninstallEnabled;
        set => SetProperty(ref _IsUninstallEnabled, value);
    }

    public bool IsMoveEnabled
    {
        get => _IsMoveEnabled;
        set => SetProperty(ref _IsMoveEnabled, value);
    }
    public bool IsReplaceEnabled
    {
        get => _IsReplaceEnabled;
        set => SetProperty(ref _IsReplaceEnabled, value);
    }
    public bool IsMalfunctionEnabled
    {
        get => _IsMalfunctionEnabled;
        set => SetProperty(ref _IsMalfunctionEnabled, value);
    }
    public bool IsSCMEnabled
    {
        get => _IsSCMEnabled;
        set => SetProperty(ref _IsSCMEnabled, value);
    }

    /// <summary>
    /// Starts an UNINSTALL installation with no previous device and the current installation id as
    /// the previous installation. CreateInstallation therefore sends SaveInstallation.DeviceId as
    /// DeviceId. On a non-null response the new id goes into both InstallationId and
    /// SaveInstallation.UniqueId, and both the domain type and the app type are set. Any exception
    /// is swallowed, and the finally block turns the command back on.
    /// </summary>
    public async Task Uninstall()
    {
        await HandleContinueAction(async () =>
        {
            try
            {
                IsUninstallEnabled = false;
                IsBusy = true;
                HasShowOptions = false;

                var response = await CreateInstallation(EInstallationType.UNINSTALL, null,
                    StateHelper.InstallationId);
                if (response != null)
                {
                    StateHelper.InstallationId = response.UniqueId;
                    StateHelper.SaveInstallation.UniqueId = response.UniqueId;
                    StateHelper.SaveInstallation.InstallationType = EInstallationType.UNINSTALL;
                    StateHelper.InstallationType = InstallationType.Uninstall;

                    popUp.Close(null);

                  // The navigation task is started before RemoveDeviceInfoPage is called and is
                  // awaited only afterwards, so this page is removed while the push is still
                  // pending; the other actions follow the same order.
                  var navigateTask =  NavigationService.NavigateToAsync(nameof(FinishInstallaitionDevicePage));
                    NavigationService.RemoveDeviceInfoPage();
                    await navigateTask;
                }
            }
            catch (Exception e)
            {
            }
            finally
            {
                IsBusy = false;
                IsUninstallEnabled = true;
            }
        });
    }

    /// <summary>
    /// Starts a REPLACEMENT installation and passes the current device as the previous device.
    /// CreateInstallation sends a null DeviceId for this type, so only PreviousDeviceId carries the
    /// old device. It then loads the device types for the device selection page and marks the
    /// installation as not existing. Errors are written to the console and rethrown to
    /// HandleContinueAction.
    /// </summary>
    public async Task Replace()
    {
       await HandleContinueAction(async () =>
        {
            IsBusy = true;
            HasShowOptions = false;
            IsReplaceEnabled = false;
            try
            {
                var response = await CreateInstallation(EInstallationType.REPLACEMENT,
                    StateHelper.SaveInstallation.DeviceId, StateHelper.InstallationId);
                if (response != null)
                {
                    StateHelper.InstallationId = response.UniqueId;
                    StateHelper.SaveInstallation.UniqueId = response.UniqueId;
                    StateHelper.SaveInstallation.InstallationType = EInstallationType.REPLACEMENT;
                    StateHelper.InstallationType = InstallationType.Replace;


                    StateHelper.SelectDeviceTypesModel =
                        await _apiService.GetDeviceTypes(StateHelper.IdToken);
                    StateHelper.ExistingInstallation = false;


                    // Keeps the old device id on the save model, because DeviceId is replaced once
                    // a new device is picked.
                    StateHelper.SaveInstallation.PreviousDeviceId = StateHelper.SaveInstallation.DeviceId;


                    // The account comes from the response only when none is selected yet; an
                    // existing selection is kept.
                    if (StateHelper.SelectedAccount == null)
                    {
                        StateHelper.SelectedAccount = response.Account.MapToBasicInfoResponse();
                    }

                    IsBusy = false;

                    var navigateTask = NavigationService.NavigateToAsync(nameof(SelectDeviceTypePage));
                    NavigationService.RemoveDeviceInfoPage();
                    await navigateTask;
                   
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                throw;
            }
            finally
            {
                IsReplaceEnabled = true;
                IsBusy = false;
            }
        });
    }

    /// <summary>
    /// Starts a MOVE installation. When the save model has a device, its id is kept in OldDeviceId.
    /// The object id and object request are cleared, so a new object has to be chosen. The changed
    /// installation is saved before the object types are loaded and the object type page opens.
    /// </summary>
    public async Task Move()
    {
        await HandleContinueAction(async () =>
        {
            IsMoveEnabled = false;
            try
            {
                IsBusy = true;
                HasShowOptions = false;
            
                var response = await CreateInstallation(EInstallationType.MOVE,
                    null, StateHelper.InstallationId);
                if (response != null)
                {
                    StateHelper.InstallationId = response.UniqueId;
                    StateHelper.SaveInstallation.UniqueId = response.UniqueId;
                    StateHelper.SaveInstallation.InstallationType = EInstallationType.MOVE;
                    StateHelper.InstallationType = InstallationType.Move;
                    
                    if (StateHelper.SaveInstallation.DeviceId.HasValue)
                    {
                        StateHelper.OldDeviceId = (Guid)StateHelper.SaveInstallation.DeviceId;
                    }
                    
                   
                    

                    StateHelper.SaveInstallation.ObjectId = null;
                    StateHelper.SaveInstallation.ObjectRequest = null;
                    
                    StateHelper.ExistingInstallation = false;
                    
                    await _apiService.SaveInstallation(StateHelper.IdToken, StateHelper.SaveInstallation);

                    IsBusy = false;
                    // Sends this view model as the message with the token "ClearTheLists"; only
                    // recipients registered for this type under that token receive it.
                    WeakReferenceMessenger.Default.Send(this, "ClearTheLists");

                    // The object type list is stored in StateHelper before navigation, so
                    // SelectObjectTypePage can read it when it appears.
                    StateHelper.ObjectTypeList = await _apiService.GetObjects(StateHelper.IdToken);
                    
            
                    var navigateTask = NavigationService.NavigateToAsync("SelectObjectTypePage");
                    
                    NavigationService.RemoveDeviceInfoPage();
                    await navigateTask;
                }
            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                IsMoveEnabled = true;
                IsBusy = false;
            }
        });
    }

    /// <summary>
    /// IsBusy is set and the options are collapsed before HandleContinueAction runs. Exceptions are
    /// reported to Sentry and not rethrown. A null response means there was no earlier test or the
    /// installation failed, and the page stays open.
    /// </summary>
    public async Task Malfunction()
    {
       IsBusy = true;
       HasShowOptions = false;
       await HandleContinueAction(async () =>
        {
            IsMalfunctionEnabled = false;
            try
            {
                var response = await CreateInstallationForModulesPage(EInstallationType.MALFUNCTION_CHECK, null );
                if (response != null)
                {
                    var navigateTask = NavigationService.NavigateToAsync("ModulesPage");
                    NavigationService.RemoveDeviceInfoPage();
                    
                    await navigateTask;
      
                }
            }
            catch (Exception e) 
            {
                SentrySdk.CaptureException(e);
            }
            finally
            {
                IsMalfunctionEnabled = true;
                IsBusy = false;
            }
        });
    }

    /// <summary>
    /// Returns null without creating anything when the last modules test for the account has an
    /// empty UniqueId, which is taken to mean there is no earlier test. Otherwise it copies that
    /// test's module ids and starts an installation with no previous ids, so DeviceId falls back to
    /// SaveInstallation.DeviceId. It saves the installation, then creates and stores a modules test
    /// for the same modules.
    /// </summary>
    private async Task<InstallationTestResponse?> CreateInstallationForModulesPage(EInstallationType installationType, ObjectResponse? existingObject = null)
    {
        var previousTest = await _apiService.ModulesTestsLast(StateHelper.IdToken, StateHelper.SaveInstallation.AccountId);
        if (previousTest.UniqueId == Guid.Empty)
        {
            return null;
        }
        // One id is taken per test step, in step order, and duplicates are kept; steps on modules
        // 1, 2 and 1 give the list [1, 2, 1].
        StateHelper.ExistingInstallationModules = previousTest.InstallationTestSteps.Select(x => x.ModuleStep.ModuleId).ToList();

        System.Console.WriteLine("Previous Modules" + previousTest.InstallationTestSteps.Count().ToString());
        
        var response = await CreateInstallation(installationType);

        if (response != null)
        {
            StateHelper.InstallationId = response.UniqueId;
            StateHelper.SaveInstallation.UniqueId = response.UniqueId;
            StateHelper.SaveInstallation.InstallationType = installationType;
            // Only MALFUNCTION_CHECK maps to Malfunction; any other type, including the
            // RECERTIFICATION passed by SCM, becomes ReExamination.
            StateHelper.InstallationType =
                installationType == EInstallationType.MALFUNCTION_CHECK
                    ? InstallationType.Malfunction
                    : InstallationType.ReExamination;

            StateHelper.SaveInstallation.DeviceModules = StateHelper.ExistingInstallationModules;
            
            
            // Unlike Replace, this always overwrites SelectedAccount with the account from the
            // response.
            StateHelper.SelectedAccount = response.Account.MapToBasicInfoResponse();
            
            // When SCM passes the object, its id is preset on the save model and its type is
            // looked up, so the object type page can start from that selection.
            if (existingObject != null)
            {
                StateHelper.SaveInstallation.ObjectId = existingObject.UniqueId;
                StateHelper.ObjectTypeList = await _apiService.GetObjects(StateHelper.IdToken);
                // FirstOrDefault leaves SelectObjectTypesModel null when the list is null or no
                // type matches the object's type id.
                StateHelper.SelectObjectTypesModel = StateHelper.ObjectTypeList?.FirstOrDefault(t => t.UniqueId == existingObject.ObjectType.UniqueId);
                
                
            }
            
            
            await _apiService.SaveInstallation(StateHelper.IdToken, StateHelper.SaveInstallation);
            
            // The new test request lists the same module ids as the earlier test, in the same
            // order.
            var request = new CreateInstallationTestRequest();
            var previousModules = StateHelper.ExistingInstallationModules.ToList();
            foreach (var id in previousModules)
            {
                request.Modules.Add(id);
            }
           var installationTestResponse = await _apiService.ModulesTests(StateHelper.IdToken, request);
           StateHelper.InstallationTestResponse = installationTestResponse;
           return installationTestResponse;
        }
        else
        {
            return null;
        }
        
        
    }
    
    /// <summary>
    /// Loads the selected object by id. If any metadata field of type RADIO has a non-empty value,
    /// it starts a recertification without an object and goes straight to ModulesPage. Otherwise it
    /// passes the object, so its id and type are preset, and opens SelectObjectTypePage. When no
    /// object comes back, only the finally block runs.
    /// </summary>
    public async Task SCM()
    {
        IsBusy = true;
        HasShowOptions = false;
        await HandleContinueAction(async () =>
        {
            IsSCMEnabled = false;
            try
            {
                var objectInfo =
                    await _apiService.GetObjectsById(StateHelper.IdToken,
                        StateHelper.SelectedObject.UniqueId.ToString());
                if (objectInfo != null)
                {
                    // A single filled radio field is enough to take this branch; radio fields
                    // whose value is null or empty do not count.
                    if (objectInfo.Metadata.Any(x => x.Field.FieldType == Domain.Enums.EFieldType.RADIO && !string.IsNullOrEmpty(x.Value)))
                    {
                        var response = await CreateInstallationForModulesPage(EInstallationType.RECERTIFICATION);
                        if (response != null)
                        {
                            var navigateTask = NavigationService.NavigateToAsync(nameof(ModulesPage));
                            NavigationService.RemoveDeviceInfoPage();
                            
                            await navigateTask;
                        }
                    }
                    else
                    {
                        var response = await CreateInstallationForModulesPage(EInstallationType.RECERTIFICATION, objectInfo);
                        if (response != null)
                        {
                            var navigateTask = NavigationService.NavigateToAsync("SelectObjectTypePage");
                            NavigationService.RemoveDeviceInfoPage();
                            
                            await navigateTask;
                            
                        }
                    }
                    
                    
                }
            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                IsSCMEnabled = true;
                IsBusy = false;
            }
        });
        
    }



    /// <summary>
    /// Builds the start request from the signed-in user's first and last name, joined by a space.
    /// DeviceId is null for MOVE and REPLACEMENT. For any other type it is previousDeviceID, or
    /// SaveInstallation.DeviceId when that is null; Uninstall and the modules actions pass null, so
    /// the saved device is used. Callers treat a null response as failure.
    /// </summary>
    private async Task<InstallationResponse> CreateInstallation(EInstallationType installationType,
        Guid? previousDeviceID = default, Guid? previousInstallationId = default)
    {
        var response = await _apiService.StartInstallation(
            StateHelper.IdToken,
            new()
            {
                Name = $"{StateHelper.UserData.FirstName} {StateHelper.UserData.LastName}",
                UserId = StateHelper.UserData.UniqueId,
                InstallationType = installationType,
                DeviceId = installationType == EInstallationType.MOVE || installationType == EInstallationType.REPLACEMENT
                    ? null
                    : previousDeviceID ?? StateHelper.SaveInstallation.DeviceId,
                PreviousDeviceId = previousDeviceID,
                PreviousInstallationId = previousInstallationId
            });
        return response;
    }

    /// <summary>
    /// Continue only toggles the options panel; the HasShowOptions setter switches the button
    /// between its "Actions" and "Cancel" forms.
    /// </summary>
    public override async Task Continue()
    {
        HasShowOptions = !HasShowOptions;
    }
    public string AccountName
    {
        get => _accountName;
        set
        {
            _accountName = value;
            RaisePropertyChangedEvent( nameof(AccountName));
        }
    }
    public string Service
    {
        get => _service;
        set
        {
            _service = value;
            RaisePropertyChangedEvent(nameof(Service));
        }
    }

    public string ObjectName
    {
        get => _objectName;
        set
        {
            _objectName = value;
            RaisePropertyChangedEvent( nameof(ObjectName));
        }
    }
    public string ObjectType
    {
        get => _objectType;
        set
        {
            _objectType = value;
            RaisePropertyChangedEvent(nameof(ObjectType));
        }
    }

    public string ObjectID
    {
        get => _ObjectID;
        set
        {
            _ObjectID = value;
            RaisePropertyChangedEvent(nameof(ObjectID));
        }
    }
    
    /// <summary>
    /// These are read directly from StateHelper and raise no change notification; SerialNumber is
    /// null when no device is selected.
    /// </summary>
    public DeviceTypeResponse DeviceType => StateHelper.SelectedDeviceType;
    public string SerialNumber => StateHelper.SelectedDevice?.SerialNumber;

    /// <summary>
    /// Filled in OnAppearing, which clears the collection first.
    /// </summary>
    public ObservableCollection<MiscData> DeviceMetadata { get; set; } = new ObservableCollection<MiscData>();
    private async Task Disappearing()
    {
        
    }

    private bool _hasShowOptions;
    private string _accountName;
    private string _service;
    private string _objectName;
    private string _objectType;
    private string _ObjectID;

    /// <summary>
    /// When true, the button shows the translated "Cancel" with no icon, white background and
    /// primary-colored text. When false, it shows the translated "Actions" with a leading space and
    /// the icon, in white text on the primary color. Every set raises the change event, even when
    /// the value is unchanged.
    /// </summary>
    public bool HasShowOptions
    {
        get => _hasShowOptions;
        set
        {
            _hasShowOptions = value;
            if (value)
            {
                ContinueText = "Cancel".Translate();
                CommandIconVisibility = false;
                CommandBackgroundColor = Colors.White;
                CommandTextColor = PrimaryColor;
            }
            else
            {
                ContinueText = $" {"Actions".Translate()}";
                CommandIconVisibility = true;
                CommandBackgroundColor = PrimaryColor;
                CommandTextColor = Colors.White;
            }
            RaisePropertyChangedEvent(nameof(HasShowOptions));
        }
    }

    /// <summary>
    /// Looks up the "Primary" entry in the application's first merged resource dictionary on every
    /// read; the result is null if that entry is not a Color.
    /// </summary>
    private static Color PrimaryColor =>
        Application.Current.Resources.MergedDictionaries.FirstOrDefault()!["Primary"] as Color;

    /// <summary>
    /// Like the other button properties below, this setter raises its change event on every
    /// assignment instead of using SetProperty.
    /// </summary>
    private bool _CommandIconVisibility;
    public bool CommandIconVisibility
    {
        get => _CommandIconVisibility;
        set
        {
            _CommandIconVisibility = value;
            RaisePropertyChangedEvent(nameof(CommandIconVisibility));
        }
    }

    private Color _CommandTextColor;
    public Color CommandTextColor
    {
        get => _CommandTextColor;
        set
        {
            _CommandTextColor = value;
            RaisePropertyChangedEvent(nameof(CommandTextColor));
        }
    }
    private Color _CommandBackgroundColor;
    public Color CommandBackgroundColor
    {
        get => _CommandBackgroundColor;
        set
        {
            _CommandBackgroundColor = value;
            RaisePropertyChangedEvent(nameof(CommandBackgroundColor));
        }
    }
    private string _ContinueText;
    public string ContinueText
    {
        get => _ContinueText;
        set
        {
            _ContinueText = value;
            RaisePropertyChangedEvent(nameof(ContinueText));
        }
    }

    #endregion
}
