/*
 * Collects a contact's first name, email and phone number plus an optional white label, then
 * creates and saves an installation before moving on to device type selection. OnAppearing adds
 * validation rules and loads the white labels into a picker list headed by a preselected "none"
 * entry. Continue joins the chosen country code and the typed number into one international
 * number, validates every field, and resolves the account id either from the picked white label or
 * from the account template. The result is written into the shared StateHelper installation.
 * Disappearing replaces the field objects, so their values and rules are dropped until the page
 * appears again.
 */
using System.Text.RegularExpressions;
using Galdelin.Domain.Requests.Installations;
using Galdelin.Domain.Responses;
using Galdelin.Domain.Responses.Accounts;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Helpers.Validators;
using Galdelin.NewProofing.Helpers.Validators.Rules;
using Galdelin.NewProofing.Interface;
using Galdelin.NewProofing.Models;
using Galdelin.NewProofing.Services.Customer;
using Galdelin.NewProofing.Services.Navigation;
using Galdelin.NewProofing.ViewModels.Base;

namespace Galdelin.NewProofing.ViewModels
{
    public class AddAccountViewModel : ViewModelBase
    {
        private ValidatableObject<string> _firstName = new();
        private ValidatablePair<string> _email = new();
        private ValidatableObject<string> _phoneNumber = new();
        /// <summary>
        /// White label responses cached by OnAppearing; Continue looks the picked name up here to
        /// recover its UniqueId.
        /// </summary>
        List<SimplifiedAccountResponse>? WhiteLabels { get; set; }
        /// <summary>
        /// Sentinel picker entry meaning no white label; Continue compares the selected name
        /// against it to choose the default account path.
        /// </summary>
        private const string noneSelectedText = "none";
        /// <summary>
        /// Built in Continue as country code plus local number, then checked by AreFieldsValid and
        /// sent, trimmed, in the account request.
        /// </summary>
        private string completePhoneNumber;
        private readonly IApiService _apiService;
        private List<AccountListModel> _whiteLabelList;
        private AccountListModel _SelectedWhiteLabel;
        
        public delegate void WhiteLabelsEmpty(bool isEmpty);
        /// <summary>
        /// Raised with false only after the white label list loads; it is not raised when the
        /// service returns null.
        /// </summary>
        public event WhiteLabelsEmpty OnLoadWithData;

        /// <summary>
        /// A new Command is created on each read of this property.
        /// </summary>
        public Command DisappearingCommand => new Command(() => Disappearing());
        
        
        public Command OnAppearingCommand => new Command(async () => await OnAppearing());


        public List<AccountListModel> WhiteLabelList
        {
            get => _whiteLabelList;
            set
            {
                _whiteLabelList = value;
                RaisePropertyChangedEvent("WhiteLabelList");
            }
        }

        public AccountListModel SelectedWhiteLabel
        {
            get => _SelectedWhiteLabel;

            set
            {
                _SelectedWhiteLabel = value; 
                RaisePropertyChangedEvent("SelectedWhiteLabel");
            }
        }

        private AccountListModel _SelectedCountryCode;

        /// <summary>
        /// Picker source for the dialling prefix; "+31" carries isSelected, so SelectedCountryCode
        /// falls back to it until the user picks another.
        /// </summary>
        private List<AccountListModel> _CountryCodeList = new List<AccountListModel>()
        {
            new () { AccountName = "+7"},
            new () { AccountName = "+30"},
            new () { AccountName = "+31", isSelected = true},
            new () { AccountName = "+32"},
            new () { AccountName = "+33"},
            new () { AccountName = "+34"},
            new () { AccountName = "+36"},
            new () { AccountName = "+39"},
            new () { AccountName = "+40"},
            new () { AccountName = "+41"},
            new () { AccountName = "+43"},
            new () { AccountName = "+44"},
            new () { AccountName = "+45"},
            new () { AccountName = "+46"},
            new () { AccountName = "+47"},
            new () { AccountName = "+48"},
            new () { AccountName = "+49"},
            new () { AccountName = "+90"},
            new () { AccountName = "+298"},
            new () { AccountName = "+299"},
            new () { AccountName = "+350"},
            new () { AccountName = "+351"},
            new () { AccountName = "+352"},
            new () { AccountName = "+353"},
            new () { AccountName = "+354"},
            new () { AccountName = "+355"},
            new () { AccountName = "+356"},
            new () { AccountName = "+357"},
            new () { AccountName = "+358"},
            new () { AccountName = "+359"},
            new () { AccountName = "+370"},
            new () { AccountName = "+371"},
            new () { AccountName = "+372"},
            new () { AccountName = "+373"},
            new () { AccountName = "+374"},
            new () { AccountName = "+375"},
            new () { AccountName = "+376"},
            new () { AccountName = "+377"},
            new () { AccountName = "+378"},
            new () { AccountName = "+380"},
            new () { AccountName = "+381"},
            new () { AccountName = "+382"},
            new () { AccountName = "+383"},
            new () { AccountName = "+385"},
            new () { AccountName = "+386"},
            new () { AccountName = "+387"},
            new () { AccountName = "+389"},
            new () { AccountName = "+420"},
            new () { AccountName = "+421"},
            new () { AccountName = "+423"},
            new () { AccountName = "+994"},
            new () { AccountName = "+995"}
        };

        public AddAccountViewModel(INavigationService navigationService, IApiService apiService, IDialogService dialogService) :base(navigationService, dialogService)
        {
            _apiService = apiService;
        }

        public async Task OnAppearing()
        {          
            // Activate button.
            IsNextEnabled = true;
            AddValidationRules();
            
            IsBusy = true;
            // IsBusy stays true for the duration of this call and is cleared after the list is
            // built.
            this.WhiteLabels = await this._apiService.GetWhiteLabels(StateHelper.IdToken);
            if (WhiteLabels != null)
            {
                // Extract the list of Name properties
                var accounts = new List<AccountListModel>();
                foreach (var whiteLabel in WhiteLabels)
                {
                    accounts.Add(new AccountListModel {AccountName = whiteLabel.Name, isSelected = false});
                }
                
                WhiteLabelList = accounts;
                // The "none" entry goes at index 0 with isSelected true, so the picker starts with
                // no white label chosen.
                WhiteLabelList.Insert(0, new AccountListModel(){AccountName = noneSelectedText, isSelected = true});
                OnLoadWithData?.Invoke(false);
            }
            IsBusy = false;
        }
        
        public override async Task Continue()
        {
            // Starts from the prefix text, e.g. "+31", and the local digits are appended below.
            completePhoneNumber = SelectedCountryCode?.AccountName;
            
            // An empty number returns at once with only the phone error added; the other fields
            // are not validated and the change notifications at the end are not raised.
            if(string.IsNullOrEmpty(PhoneNumber.Value))
            {
                PhoneNumber.IsValid = false;
                PhoneNumber.Errors.Add("Invalid phone number");
                return;
            }
            // A single leading trunk zero is dropped: "+31" with "0612345678" gives
            // "+31612345678".
            if(PhoneNumber.Value.StartsWith('0'))
            {
                completePhoneNumber += PhoneNumber.Value.Remove(0, 1);
            }
            else
            {
                completePhoneNumber += PhoneNumber.Value;
            }
            

            if(AreFieldsValid())
            {
                await HandleContinueAction(async () =>
                {
                    // A null selection and the "none" sentinel both take the default account path.
                    if (SelectedWhiteLabel != null && SelectedWhiteLabel.AccountName != noneSelectedText)
                    {
                        // Matching is by display name, so when two white labels share a name the
                        // first in the list wins.
                        var whiteLabel = WhiteLabels.FirstOrDefault(c=> c.Name == SelectedWhiteLabel.AccountName);
                        if (whiteLabel != null)
                        {
                            // For a white label, both the white label id and the account id are
                            // set to the same UniqueId.
                            StateHelper.SaveInstallation.WhiteLabelId = whiteLabel.UniqueId;
                            StateHelper.SaveInstallation.AccountId = whiteLabel.UniqueId;
                            StateHelper.SelectedAccount = new BasicInfoResponse {Name = SelectedWhiteLabel.AccountName, UniqueId = whiteLabel.UniqueId};
                        }
                    }
                    else
                    {
                        // Cleared so an id from an earlier pass through this page is not carried
                        // into the installation.
                        StateHelper.SaveInstallation.WhiteLabelId = null;
                        
                        // Default account.

                        var defaultAccount = await this._apiService.GetAccountTemplate(StateHelper.IdToken);

                        if (defaultAccount != null)
                        {
                            StateHelper.SaveInstallation.AccountId = defaultAccount.UniqueId;
                            StateHelper.SelectedAccount = defaultAccount;
                        }
                    }
                    
                    // Save the installation
                    var isInstallationUpload = await InstallationHelper.CreateInstallation(_apiService);
                    
                    // The account request is built and saved, and navigation happens, only when
                    // creating the installation reports success; otherwise the user stays on this
                    // page.
                    if (isInstallationUpload)
                    {
                        // AccountId was filled by one of the branches above; Phone is the joined
                        // number with surrounding whitespace trimmed.
                        var newAccount = new CreateInstallationAccountRequest()
                        {
                            UniqueId = StateHelper.SaveInstallation.AccountId.Value,
                            Email = Email.Item1.Value,
                            Name = FirstName.Value,
                            Phone = completePhoneNumber.Trim()
                        };
                    
                        await InstallationHelper.SaveInstallation(_apiService, "AddAccountPage", newAccount);

                        // Device types are stored in StateHelper before navigating, for the next
                        // page to read.
                        StateHelper.SelectDeviceTypesModel = await _apiService.GetDeviceTypes(StateHelper.IdToken);
                        // Navigate
                        await NavigationService.NavigateToAsync("SelectDeviceTypePage");
                    }
                });
            }
            
            // Update the fields to make sure the validation is shown properly.
            RaisePropertyChangedEvent("FirstName");
            // Raising these after validation makes the bound views show the IsValid and error
            // state just computed.
            RaisePropertyChangedEvent("Email");
            RaisePropertyChangedEvent("PhoneNumber");
        }

        public ValidatableObject<string> FirstName
        {
            get => _firstName;
            set
            {
                _firstName = value;
                RaisePropertyChangedEvent("FirstName");
            }
        }

        public ValidatablePair<string> Email
        {
            get => _email;
            set
            {
                _email = value;
                RaisePropertyChangedEvent("Email");
            }
        }

        public ValidatableObject<string> PhoneNumber
        {
            get => _phoneNumber;
            set
            {
                _phoneNumber = value;
                RaisePropertyChangedEvent("PhoneNumber");
            }
        }

        public void AddValidationRules()
        {
            // Each call adds another rule instance to the same objects; Disappearing swaps in
            // fresh objects, which clears them.
            FirstName.Validations.Add(new IsNotNullOrEmptyRule<string>
                { ValidationMessage = "First Name Required" });
            PhoneNumber.Validations.Add(new IsNotNullOrEmptyRule<string>
                { ValidationMessage = "Phone Number Required" });
            // Both email rules are on Item1 only; Email.Validate() in AreFieldsValid produces the
            // pair's result.
            Email.Item1.Validations.Add(new IsNotNullOrEmptyRule<string>
                { ValidationMessage = "Email Required" });
            Email.Item1.Validations.Add(new IsValidEmailRule<string>
                { ValidationMessage = "Invalid Email" });
        }

        public List<AccountListModel> CountryCodeList
        {
            get => _CountryCodeList;
            set
            {
                _CountryCodeList = value;
                RaisePropertyChangedEvent("CountryCodeList");
            }
        }

        public AccountListModel SelectedCountryCode
        {
            // Returns the user's pick, or the isSelected entry ("+31") when none has been made.
            get => _SelectedCountryCode ?? CountryCodeList.FirstOrDefault(x => x.isSelected);
            set
            {
                _SelectedCountryCode = value; 
                RaisePropertyChangedEvent("SelectedCountryCode");
            }
        }
        
        private bool AreFieldsValid()
        {
            FirstName.IsValid = FirstName.Validate();
            PhoneNumber.IsValid = PhoneNumber.Validate();
            Email.IsValid = Email.Validate();
            
            // Requires "+", a non-zero first digit and 7 to 14 more digits, so 8 to 15 digits
            // overall; "+31612345678" has 11 and matches. The one-second timeout caps the match
            // time.
            Regex regex = new Regex("^\\+[1-9]\\d{7,14}$",
                RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(1000));
            
            // This overrides the result of PhoneNumber.Validate(): a match sets IsValid to true
            // even when the rule check failed.
            if(!regex.IsMatch(completePhoneNumber))
            {
                PhoneNumber.IsValid = false;
                PhoneNumber.Errors.Add("Invalid phone number");
            }
            else
            {
                PhoneNumber.IsValid = true;
            }

            // All three Validate calls run before this check, so every field gets its errors even
            // when an earlier one fails.
            return FirstName.IsValid && PhoneNumber.IsValid && Email.IsValid;
        }

        private void Disappearing()
        {
            // New objects drop the entered values, errors and rules; OnAppearing adds the rules
            // again when the page returns.
            FirstName = new ValidatableObject<string>();
            PhoneNumber = new ValidatableObject<string>();
            Email = new ValidatablePair<string>();
        }
    }
}
