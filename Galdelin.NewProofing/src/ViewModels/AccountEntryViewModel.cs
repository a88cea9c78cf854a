/*
 * Looks up an account from text typed by the user and, when the lookup returns details, opens the
 * account info page with the response. The search runs through SearchAccountCommand rather than
 * Continue, which does nothing here. NoResultMessage is cleared at the start of each search and is
 * set only when the response has no name, address, email or phone number.
 */
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Interface;
using Galdelin.NewProofing.Resources;
using Galdelin.NewProofing.Services.Customer;
using Galdelin.NewProofing.Services.Navigation;
using Galdelin.NewProofing.ViewModels.Base;
using System;

namespace Galdelin.NewProofing.ViewModels;
public class AccountEntryViewModel : ViewModelBase
{
    private readonly IApiService _apiService;
    private string _newInput;
    private bool _noResultMessage;
    public Command SearchAccountCommand => new Command(async () => await SearchAccount());


    public AccountEntryViewModel(INavigationService navigationService, IApiService apiService, IDialogService dialogService) : base(navigationService, dialogService)
    {
        _apiService = apiService;
    }

    /// <summary>
    /// Searches the account
    /// </summary>
    private async Task SearchAccount()
    {
        IsBusy = true;
        NoResultMessage = false;
        try
        {
            // An empty string skips the request. A null NewInput makes Any throw, which falls into
            // the catch and resets the flags.
            if (NewInput.Any())
            {
                var response = await _apiService.GrantInstallerPermissions(StateHelper.IdToken, NewInput);
                if (response.Name != null || response.Address!=null || response.Email!=null || response.PhoneNumber!=null)
                {
                    NoResultMessage = false;
                    // The dictionary key matches the QueryProperty name on
                    // AccountEntryInfoViewModel, so the response reaches that view model's setter.
                    await NavigationService.NavigateToAsync("AccounEntryInfoPage", new Dictionary<string, object>
                    {
                        { "ClaimAccountResponse", response }

                    });
                    IsBusy = false;
                    IsNextEnabled = true;
                }
                else
                {
                    NoResultMessage = true;
                    IsNextEnabled = true;
                }



            }
        }
        catch (Exception e)
        {
            IsBusy = false;
            NoResultMessage = false;
            IsNextEnabled = true;
        }
        finally
        {
            // Runs on every path, so the busy indicator is cleared even when the search throws or
            // finds nothing.
            IsBusy = false;
        }
   
    }
    public override Task Continue()
    {
        return Task.CompletedTask;
    }
    public string NewInput
    {
        get => _newInput;
        set
        {
            _newInput = value;
            RaisePropertyChangedEvent(nameof(NewInput));
        }
    }
    public bool NoResultMessage
    {
        get => _noResultMessage;
        set
        {
            _noResultMessage = value;
            RaisePropertyChangedEvent(nameof(NoResultMessage));
        }
    }
   
    
}
