/*
 * Lists installations and resumes the one the user picks. OnAppearing clears SearchResults.
 * Choosing an item loads the full installation by the id of SelectedInstallation and rebuilds the
 * shared StateHelper state that later pages read: the resumed record, the selected account, object
 * type, service and device type, the ids and field values in SaveInstallation, and the
 * installation type. It then fills the cached account, object-type and service lists if they are
 * still null, and navigates to the route stored in the record's CurrentStep. Each load is wrapped
 * in AddLottie and RemoveLottie messages on the default WeakReferenceMessenger, with this view
 * model as the message.
 */
using CommunityToolkit.Mvvm.Messaging;
using Galdelin.Domain.Responses.Installations;
using Galdelin.NewProofing.Enums;
using Galdelin.NewProofing.Extensions;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Interface;
using Galdelin.NewProofing.Services.Customer;
using Galdelin.NewProofing.Services.Navigation;
using Galdelin.NewProofing.ViewModels.Base;
using Galdelin.NewProofing.Views;
using Microsoft.Maui.Controls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace Galdelin.NewProofing.ViewModels
{
    public class InstallaitonsViewModel : ViewModelBase
    {
        #region Variables
        /// <summary>
        /// Backend client used to fetch the chosen installation and to fill the cached lookup
        /// lists.
        /// </summary>
        private readonly IApiService _apiService;
        private ObservableCollection<SimplifiedInstallationResponse> _searchResults;
        private List<Models.DevicePicturesModel> _picturesModels;
        private SimplifiedInstallationResponse _selectedInstallation;
        #endregion

        #region Constructor
        public InstallaitonsViewModel(INavigationService navigationService, IApiService apiService, IDialogService dialogService):base(navigationService,dialogService)
        {
            _apiService = apiService;
            
        }
        #endregion


        public Command OnAppearingCommand => new Command(async () => await OnAppearing());
        /// <summary>
        /// Starts each appearance with an empty result collection. Replacing the whole collection
        /// raises SearchResults, so the bound list clears.
        /// </summary>
        public async Task OnAppearing()
        {
            try
            {
                await HandleAction(async () =>
                {
                    WeakReferenceMessenger.Default.Send(this, "AddLottie");
                    SearchResults = new ObservableCollection<SimplifiedInstallationResponse>();

                    WeakReferenceMessenger.Default.Send(this, "RemoveLottie");
                });
            }
            catch (Exception ex)
            {
                // On a failure this only clears IsBusy, and the exception is not rethrown.
                this.IsBusy = false;
            }
        }

        #region Properties
        public ObservableCollection<SimplifiedInstallationResponse> SearchResults
        {
            get { return _searchResults; }
            set
            {
                _searchResults = value;
                this.RaisePropertyChangedEvent("SearchResults");
            }
        }
        public List<Models.DevicePicturesModel> PicturesModels
        {
            get { return _picturesModels; }
            set
            {
                _picturesModels = value;
                this.RaisePropertyChangedEvent("PicturesModels");
            }
        }
        /// <summary>
        /// Runs as async void through SelectedProviderChanged. The sender argument is ignored and
        /// the choice comes from the SelectedInstallation binding, so nothing is loaded while that
        /// is null. Exceptions that reach the catch below clear IsBusy and send RemoveLottie.
        /// </summary>
        public async void ItemSelected(object sender)
        {
            try
            {
                await HandleAction(async () =>
                {
                    WeakReferenceMessenger.Default.Send(this, "AddLottie");
                    
                    if (SelectedInstallation != null)
                    {
                        // The list holds a simplified record, so the full installation, with its
                        // parts and field values, is fetched by UniqueId. A null result skips
                        // every state change and the navigation.
                        var result = await _apiService.GetInstallationById(Helpers.StateHelper.IdToken,SelectedInstallation.UniqueId.ToString());
                        if (result != null)
                        {
                            
                            // These assignments replace the previous selection's values in the
                            // shared state that the following pages read.
                            StateHelper.ResumeInstallation = result;
                            StateHelper.InstallationId = result.UniqueId;
                            // A missing account becomes an empty BasicInfo instance. The object
                            // type, device type and service below fall back to new instances the
                            // same way, so the Fields assignments further down always have an
                            // object to write to.
                            StateHelper.SelectedAccount = result.Account != null ? result.Account.MapToBasicInfoResponse() : new();
                            StateHelper.SelectObjectTypesModel = result?.ObjectType ?? new();
                            StateHelper.SelectedDeviceType = result.DeviceType ?? new();
                            StateHelper.SelectServiceModel = result.Service ?? new();
                            StateHelper.SaveInstallation.UniqueId = SelectedInstallation.UniqueId;
                            // Guid.Parse throws FormatException when StateHelper.UserId is not a
                            // GUID string, and that ends the whole resume.
                            StateHelper.SaveInstallation.UserId = Guid.Parse(StateHelper.UserId);
                            // Ids are copied when the part exists; a missing part leaves its id null.
                            StateHelper.SaveInstallation.AccountId = result.Account?.UniqueId;
                            StateHelper.SaveInstallation.ObjectTypeId = result.ObjectType?.UniqueId;
                            StateHelper.SaveInstallation.ServiceId = result.Service?.UniqueId;
                            StateHelper.SaveInstallation.DeviceTypeId = result.DeviceType?.UniqueId;
                            StateHelper.SaveInstallation.DeviceId = result.Device?.UniqueId;
                            // The switch has no default arm, so an installation type outside these
                            // four throws SwitchExpressionException.
                            StateHelper.InstallationType = result.InstallationType switch
                            {
                                Domain.Enums.EInstallationType.NEW => InstallationType.Installation,
                                Domain.Enums.EInstallationType.REPLACEMENT => InstallationType.Replace,
                                Domain.Enums.EInstallationType.MOVE => InstallationType.Move,
                                Domain.Enums.EInstallationType.UNINSTALL => InstallationType.Uninstall,
                            };
                                
                            // Set Names user, worker
                            StateHelper.SaveInstallation.Name = "Test Installer";
                            if (result.InstallationInformation.Any())
                            {
                                var objectTypeInfo = new Dictionary<string, object>();
                                var serviceInfo = new Dictionary<string, object>();
                                var deviceTypeInfo = new Dictionary<string, object>();
                                var objectTypeFields = new List<Domain.Responses.Fields.FieldResponse>();

                                var serviceTypeFields = new List<Domain.Responses.Fields.FieldResponse>();

                                var deviceTypeFields = new List<Domain.Responses.Fields.FieldResponse>();
                                // Stored values are split by InformationType into three groups.
                                // Each group gives a field list for its model and a dictionary
                                // keyed by the field id string. Entries of any other type are
                                // skipped.
                                foreach (var info in result.InstallationInformation)
                                {
                                    if (info.InformationType == Domain.Enums.EInstallationInfoType.OBJECT)
                                    {
                                        //ObjectType
                                        var objectTypeField = new Domain.Responses.Fields.FieldResponse();
                                        objectTypeField.Label = info.FieldLabel;
                                        objectTypeField.UniqueId = info.FieldUniqueId;
                                        // Dictionary.Add throws ArgumentException if the same
                                        // FieldUniqueId appears twice in one group. For example,
                                        // two OBJECT entries labelled Width and Height become two
                                        // FieldResponse items and two dictionary entries keyed by
                                        // their ids, each holding its stored value.
                                        objectTypeInfo.Add(info.FieldUniqueId.ToString(), info.Value);
                                        objectTypeFields.Add(objectTypeField);

                                    }
                                    else if (info.InformationType == Domain.Enums.EInstallationInfoType.SERVICE)
                                    {
                                        //Service
                                        var serviceTypeField = new Domain.Responses.Fields.FieldResponse();
                                        serviceTypeField.Label = info.FieldLabel;
                                        serviceTypeField.UniqueId = info.FieldUniqueId;
                                        serviceInfo.Add(info.FieldUniqueId.ToString(), info.Value);
                                        serviceTypeFields.Add(serviceTypeField);
                                    }
                                    else if (info.InformationType == Domain.Enums.EInstallationInfoType.INSTALLATION)
                                    {
                                        //DeviceType                                        
                                        var deviceTypeField = new Domain.Responses.Fields.FieldResponse();
                                        deviceTypeField.Label = info.FieldLabel;
                                        deviceTypeField.UniqueId = info.FieldUniqueId;
                                        // INSTALLATION entries feed the device type's fields and
                                        // SaveInstallation.InstallationInformation. The
                                        // installation information page overwrites that same
                                        // property when it saves.
                                        deviceTypeInfo.Add(info.FieldUniqueId.ToString(), info.Value);
                                        deviceTypeFields.Add(deviceTypeField);
                                    }




                                }
                                // Each model's Fields are replaced by the saved entries alone,
                                // carrying only label and id. Fields without a stored value are no
                                // longer in these models.
                                StateHelper.SelectObjectTypesModel.Fields = objectTypeFields;
                                StateHelper.SelectServiceModel.Fields = serviceTypeFields;
                                StateHelper.SelectedDeviceType.Fields = deviceTypeFields;


                                StateHelper.SaveInstallation.ObjectInformation = objectTypeInfo;
                                StateHelper.SaveInstallation.ServiceInformation = serviceInfo;

                                StateHelper.SaveInstallation.InstallationInformation = deviceTypeInfo;

                            }
                            else
                            {
                                // When there are no stored values, the three dictionaries are
                                // reset to empty. The models keep whatever Fields the fetched
                                // record carried.
                                StateHelper.SaveInstallation.ObjectInformation = new Dictionary<string, object>();
                                StateHelper.SaveInstallation.ServiceInformation = new Dictionary<string, object>();
                                StateHelper.SaveInstallation.InstallationInformation = new Dictionary<string, object>();
                            }
                            // The lookup lists are cached in StateHelper and fetched only while
                            // null. Accounts come from one search: page 1, 50 per page, with a
                            // where clause on Name that sets no value. The list is set only when
                            // RowCount is above zero, so an empty result leaves it null and the
                            // search runs again on the next selection.
                            if (StateHelper.AccountsList == null)
                            {
                                var searchParams = new Domain.Data.Filter.SearchParams
                                {
                                    Where = new List<Domain.Data.Filter.WhereClause>() { new Domain.Data.Filter.WhereClause() { Field = "Name" } },
                                    Page = 1,
                                    ItemsPerPage = 50

                                };
                                var res = await _apiService.SearchAccounts(StateHelper.IdToken, searchParams);
                                if (res != null)
                                {
                                    if (res.RowCount > 0)
                                    {
                                        StateHelper.AccountsList = res.Results.ToList();


                                    }

                                }
                            }
                            if (StateHelper.ObjectTypeList == null)
                            {
                                StateHelper.ObjectTypeList = await _apiService.GetObjects(StateHelper.IdToken);
                            }
                            if (StateHelper.ServicesList == null)
                            {
                                StateHelper.ServicesList = await _apiService.GetServices(StateHelper.IdToken);
                            }
                            // Resumes at the page route saved in CurrentStep, for example
                            // InstallationInformationPage as stored by that page's Continue.
                            await HandleAction(async () =>
                            {
                               await NavigationService.NavigateToAsync(result.CurrentStep);
                            });
                            
                            

                        }
                    }
                    
                    // Sent after the lookup fetches and the navigation, so the animation covers
                    // both. The catch sends it too if an exception reaches it.
                    WeakReferenceMessenger.Default.Send(this, "RemoveLottie");
                });
            }
            catch (Exception ex)
            {
                this.IsBusy = false;
                WeakReferenceMessenger.Default.Send(this, "RemoveLottie");
            }
        }
        public SimplifiedInstallationResponse SelectedInstallation
        {
            get { return _selectedInstallation; }
            set
            {
                _selectedInstallation = value;
                this.RaisePropertyChangedEvent("SelectedInstallation");
            }
        }

        /// <summary>
        /// Wraps ItemSelected, and each read of the property yields a new command.
        /// </summary>
        public Command<object> SelectedProviderChanged => new Command<object>(ItemSelected);
        #endregion

        #region Methods
        /// <summary>
        /// Has no step of its own; resuming happens through item selection.
        /// </summary>
        public override async Task Continue()
        {

        }

        #endregion



    }
}
