/*
 * Drives the last step of an installation flow. OnAppearing sets the button label from
 * StateHelper.InstallationType. Continue then sends the user's Remarks and
 * StateHelper.InstallationId, together with the IdToken, to one of four API calls chosen by that
 * type. On a true result it shows a success dialog, clears shared state and pops to the root page.
 * The display properties read StateHelper directly and fall back to empty text where values are
 * missing.
 */
using Galdelin.Domain.Requests.Installations;
using Galdelin.NewProofing.Enums;
using Galdelin.NewProofing.Extensions;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Interface;
using Galdelin.NewProofing.Services.Customer;
using Galdelin.NewProofing.Services.Navigation;
using Galdelin.NewProofing.ViewModels.Base;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System;
using System.Threading.Tasks;

namespace Galdelin.NewProofing.ViewModels
{
    public class FinishInstallationDeviceViewModel : ViewModelBase
    {

        #region Delegates
        public delegate Task CloseHandler<T>(T result);
        #endregion

        #region Event
        public event CloseHandler<bool> OnClose;

        #endregion
        
        #region Command
        /// <summary>
        /// Each read of the property builds a new Command that calls OnAppearing synchronously.
        /// </summary>
        public Command OnAppearingCommand => new Command(() => OnAppearing());
        /// <summary>
        /// The command parameter is ignored. State is cleared before popping, so the root page
        /// starts with no leftover installation data.
        /// </summary>
        public Command CloseSuccessfulPopupCommand => new Command(async result =>
        {
           
                StateHelper.Clear();

                // Pop to the root page
                await NavigationService.PopToRootAsync();
           
        });
        #endregion
        #region Vars

        private readonly IApiService _customerService;
        public IPopupService _popupService;
        private IDialogService _dialogService;

        #endregion
        public FinishInstallationDeviceViewModel(INavigationService navigationService,
                                                 IPopupService popupService,
                                                 IApiService customerService,
                                                 IDialogService dialogService) : base(navigationService, dialogService)
        {
            _popupService = popupService;
            _customerService = customerService;
            _dialogService = dialogService;
        }

        #region Method
        /// <summary>
        /// Next is re-enabled every time the page appears. Installation has no case here, so
        /// ContinueText keeps its current value, "Finish" when the view model is new.
        /// </summary>
        public void OnAppearing()
        {
            IsNextEnabled = true;
            switch (StateHelper.InstallationType)
            {
                case InstallationType.Malfunction:
                case InstallationType.ReExamination:
                    ContinueText = "Finish";
                    break;
                case InstallationType.Move:
                    ContinueText = "Finish Device Move";
                    break;
                case InstallationType.Replace:
                    ContinueText = "Finish Device Replace";
                    break;
                case InstallationType.Uninstall:
                    ContinueText = "Finish Device Uninstall";
                    break;
            }
        }
        #endregion


        public override async Task Continue()
        {
            // The whole submit runs as a lambda handed to the base class's HandleContinueAction.
            await HandleContinueAction(async () =>
            {
                // Next stays disabled while the API call is awaited and is turned back on once the
                // call returns, whatever the result.
                IsNextEnabled = false;

                // Stays false when the installation type matches none of the branches, so no
                // dialog is shown and no navigation happens.
                bool result = false;
                if (StateHelper.InstallationType == InstallationType.Installation
                 || StateHelper.InstallationType == InstallationType.ReExamination
                 || StateHelper.InstallationType == InstallationType.Malfunction)
                {
                    // Installation, ReExamination and Malfunction all complete through the same
                    // FinishInstallation call. Only Replace, Uninstall and Move have their own
                    // endpoints.
                    result = await _customerService.FinishInstallation(StateHelper.IdToken, new FinishInstallationRequest
                    {
                        Comments = Remarks,
                        UniqueId = StateHelper.InstallationId
                    });
                }
                else if (StateHelper.InstallationType == InstallationType.Replace)
                {
                    result = await _customerService.ReplaceInstallation(StateHelper.IdToken, new ReplaceDeviceRequest
                    {
                        Comments = Remarks,
                        UniqueId = StateHelper.InstallationId
                    });
                }
                else if (StateHelper.InstallationType == InstallationType.Uninstall)
                {
                    result = await _customerService.UninstallInstallation(StateHelper.IdToken, new UninstallDeviceRequest
                    {
                        Comments = Remarks,
                        UniqueId = StateHelper.InstallationId
                    });
                }
                else if (StateHelper.InstallationType == InstallationType.Move)
                {
                    result = await _customerService.MoveInstallation(StateHelper.IdToken, new MoveDeviceRequest
                    {
                        Comments = Remarks,
                        UniqueId = StateHelper.InstallationId
                    });
                }

                IsNextEnabled = true;
                // A false result leaves the user on this page with Next enabled, so they can edit
                // the remarks and try again.
                if (result)
                {
                        await ShowSuccessfulPopUp();
                        // Runs only after the awaited dialog call in ShowSuccessfulPopUp returns,
                        // so clearing state and popping to the root follow the success message.
                        CloseSuccessfulPopupCommand?.Execute(null);
                }

            }
            );
        }
            /// <summary>
            /// Builds the success text from the installation type and shows it with the title
            /// "Success". An unmatched type still shows the dialog, but with an empty message.
            /// </summary>
            public async Task ShowSuccessfulPopUp()
        {
            string message;
            switch (StateHelper.InstallationType)
            {
                case InstallationType.Installation:
                    message = $"Device was successfully\ninstalled!";
                    break;
                case InstallationType.Malfunction:
                    message = $"Malfunction check was\nsuccessfully completed!";
                    break;
                case InstallationType.Replace:
                    message = $"Device was successfully\nreplaced!";
                    break;
                case InstallationType.Move:
                    message = $"Device was successfully\nmoved!";
                    break;
                case InstallationType.ReExamination:
                    message = $"Recertification was\nsuccessfully completed!";
                    break;
                case InstallationType.Uninstall:
                    message = $"Device was successfully\nuninstalled!";
                    break;
                default:
                    message = "";
                    break;
            }
            await  _dialogService.ShowSuccessAsync("Success", message);
        }

        #region Remarks
        /// <summary>
        /// Starts empty, so a submit with no typed remarks sends an empty Comments value rather
        /// than null.
        /// </summary>
        private string _remarks = string.Empty;
        public string Remarks
        {
            get => _remarks;
            set
            {
                _remarks = value;
                RaisePropertyChangedEvent(nameof(Remarks));
            }
        }
        #endregion
        #region Props10
        /// <summary>
        /// Fallback chain: the selected account's name; if there is no account, the invoice owner
        /// of the selected object; otherwise empty text. Example: with no account and an object
        /// whose owner is "Acme", the result is "Acme".
        /// </summary>
        public string AccountName => StateHelper.SelectedAccount?.Name ?? StateHelper.SelectedObject?.InvoiceOwner?.Name ?? "";
        public string Service => StateHelper.SelectServiceModel?.Name ?? "";
        /// <summary>
        /// An explicitly stored object name wins over the selected object's own name; empty text if
        /// neither exists.
        /// </summary>
        public string ObjectName => StateHelper.SelectedObjectName ?? StateHelper.SelectedObject?.Name ?? "";
        /// <summary>
        /// Joins first and last name with one space; first "Ana" and last "Berg" give "Ana Berg".
        /// </summary>
        public string LoggedInUserName => StateHelper.UserData.FirstName + " " + StateHelper.UserData.LastName;
        public string ObjectType => StateHelper.SelectObjectTypesModel?.Name ?? "";
        #endregion

        #region last end deviceName
        private bool _hasCommentRequired;
        public bool HasCommentRequired
        {
            get => _hasCommentRequired;
            set
            {
                _hasCommentRequired = value;
                RaisePropertyChangedEvent(nameof(HasCommentRequired));
            }
        }
        #endregion


        #region LayoutsBounds
        private Rect _layoutBounds;
        public Rect LayoutsBounds
        {
            get => _layoutBounds;
            set
            {
                _layoutBounds = value;
                RaisePropertyChangedEvent(nameof(LayoutsBounds));
            }
        }
        #endregion


        #region Heading
        private string _heading;
        public string Heading
        {
            get => _heading;
            set
            {
                _heading = value;
                RaisePropertyChangedEvent(nameof(Heading));
            }
        }
        #endregion


        #region ContinueText
        /// <summary>
        /// The initial "Finish" is also the label the Installation type ends up with, since
        /// OnAppearing does not set one for it.
        /// </summary>
        private string _continueText = "Finish";
        public string ContinueText
        {
            get => _continueText;
            set
            {
                _continueText = value;
                RaisePropertyChangedEvent(nameof(ContinueText));
            }
        }
        #endregion
    }
}
