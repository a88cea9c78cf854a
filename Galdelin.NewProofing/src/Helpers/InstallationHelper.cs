/*
 * Starts and saves a new installation record through the API service, keeping the record in the
 * shared StateHelper state. CreateInstallation must succeed first, since it stores the returned id
 * in StateHelper.InstallationId, which every later save copies into the record before sending it
 * with the current IdToken.
 */
using Galdelin.Domain.Enums;
using Galdelin.Domain.Requests.Installations;
using Galdelin.NewProofing.Enums;
using Galdelin.NewProofing.Services.Customer;

namespace Galdelin.NewProofing.Helpers;

public class InstallationHelper
{
    public static async Task<bool> CreateInstallation(IApiService _apiService)
    {
        CreateInstallationRequest obj = new()
        {
            Name = StateHelper.UserData.FirstName + " " + StateHelper.UserData.LastName,
            UserId = StateHelper.UserData.UniqueId,
            InstallationType = EInstallationType.NEW
        };
        // A null response leaves the shared state untouched and reports false.
        var res = await _apiService.StartInstallation(StateHelper.IdToken, obj);
        if (res is not null)
        {
            StateHelper.SaveInstallation.UniqueId = res.UniqueId;
            StateHelper.InstallationId = res.UniqueId;
            return true;
        }
        return false;
    }

    public static async Task SaveInstallation(IApiService _apiService, string currentStep)
    {
        SaveCommonProperties();
        StateHelper.SaveInstallation.CurrentStep = currentStep;
        await _apiService.SaveInstallation(StateHelper.IdToken, StateHelper.SaveInstallation);
    }
    public static async Task SaveInstallation(IApiService _apiService, string currentStep, CreateInstallationAccountRequest newAccountRequest)
    {
        // The account request stays on the shared record and SaveCommonProperties does not reset
        // it, so later saves without it still send it.
        StateHelper.SaveInstallation.CreateAccountRequest = newAccountRequest;
        await SaveInstallation(_apiService, currentStep);
    }

    private static void SaveCommonProperties()
    {
        StateHelper.InstallationType = InstallationType.Installation;
        StateHelper.SaveInstallation.UniqueId = StateHelper.InstallationId;
        // Guid.Parse throws when StateHelper.UserId is not a GUID, and the save is then not sent.
        StateHelper.SaveInstallation.UserId = Guid.Parse(StateHelper.UserId);
        StateHelper.SaveInstallation.Name = StateHelper.UserData.FirstName + " " + StateHelper.UserData.LastName;
    }
}
