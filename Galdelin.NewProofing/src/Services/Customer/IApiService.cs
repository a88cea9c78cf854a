/*
 * Declares the customer-facing backend operations the app awaits. They cover account search and
 * claiming, catalog lookups (device types, objects, services, modules), license plate and device
 * search, and the installation lifecycle: start, save, finish, replace, uninstall and move. They
 * also cover device commands that report only success or failure as a bool, and step-by-step
 * installation tests. Every member except ReLogin and GetWhiteLabelConfig takes an idToken as its
 * first argument, so callers need a token before using the rest.
 */
using Galdelin.Domain.Data.Filter;
using Galdelin.Domain.Requests.Accounts.Services;
using Galdelin.Domain.Requests.Installations;
using Galdelin.Domain.Requests.Installations.Tests;
using Galdelin.Domain.Responses;
using Galdelin.Domain.Responses.Accounts;
using Galdelin.Domain.Responses.Accounts.Services;
using Galdelin.Domain.Responses.DeviceTypes;
using Galdelin.Domain.Responses.Devices;
using Galdelin.Domain.Responses.Installations;
using Galdelin.Domain.Responses.Installations.Tests;
using Galdelin.Domain.Responses.ObjectTypes;
using Galdelin.Domain.Responses.Objects;
using Galdelin.NewProofing.Models;
using Galdelin.NewProofing.Sylevex.Model;
using static Microsoft.Maui.ApplicationModel.Permissions;
using static System.Runtime.InteropServices.JavaScript.JSType;

namespace Galdelin.NewProofing.Services.Customer;

public interface IApiService
{
    Task<PagedResult<BasicInfoResponse>> SearchAccounts(string idToken, SearchParams searchParams);
    Task<ClaimAccountResponse> GrantInstallerPermissions(string idToken, string accountKey);
    Task<List<DeviceTypeResponse>> GetDeviceTypes(string idToken);
    Task<List<ObjectTypeResponse>> GetObjects(string idToken);
    Task<List<AccountServiceResponse>> GetServices(string idToken);
    Task<ModuleListModel> GetModules(string idToken);
    Task<SearchLicensePlateModel> SearchLicensePlate(string idToken, string input);
    Task<InstallationResponse> StartInstallation(string idToken, CreateInstallationRequest input);
    Task<bool> SaveInstallation(string idToken, UpdateInstallationRequest input);
    Task<bool> FinishInstallation(string idToken, FinishInstallationRequest input);
    Task<DeviceModel> SearchDevice(string idToken, SearchParams input);
    /// <summary>
    /// Callers that omit defaultFrequencyOfTimer pass 0.
    /// </summary>
    Task<List<DeviceMetadataParsedEventResponse>> GetUpdatedHistory(string idToken, string deviceId, int defaultFrequencyOfTimer = 0);
    Task<bool> DisableImmobilizer(string idToken, string deviceId);
    Task<bool> EnableImmobilizer(string idToken, string deviceId);
    Task<bool> ConnectDeviceToManufacturer(string idToken, string deviceId);
    Task<bool> SendResetGPSCommand(string idToken, string deviceId);
    Task<bool> SendResetDeviceCommand(string idToken, string deviceId);
    /// <summary>
    /// The caller builds the multipart body. This is the same content type that
    /// IRequestProvider.PostContentAsync accepts.
    /// </summary>
    Task<bool> SendPLFileToDeviceCommand(string idToken, string deviceId, MultipartFormDataContent streamContent);
    Task<PagedResult<InstallationResponse>> GetInstallationsByDeviceSerialNumber(string idToken, SearchParams input);
    Task<bool> ReplaceInstallation(string idToken, ReplaceDeviceRequest input);
    Task<bool> UninstallInstallation(string idToken, UninstallDeviceRequest input);
    Task<bool> MoveInstallation(string idToken, MoveDeviceRequest input);

    Task <InstallationResponse> GetInstallationById(string idToken, string uniqueId);

    Task<InstallationTestResponse> ModulesTests(string idToken, CreateInstallationTestRequest request);
    /// <summary>
    /// accountId is nullable, so callers may request the last test result without naming an
    /// account.
    /// </summary>
    Task<InstallationTestResponseWithTranslations> ModulesTestsLast(string idToken, Guid? accountId);
    /// <summary>
    /// A step is addressed by the pair of installationTestId and stepId, and the request carries
    /// the input for running it. GetStepInfo uses the same pair without a request body.
    /// </summary>
    Task<InstallationStepProgressInfo> TestByStepId(string idToken, string installationTestId, string stepId, ExecuteStepRequest request);
    Task<InstallationStepInfo> GetStepInfo(string idToken, string installationTestId, string stepId);

    Task<Domain.Responses.UserSettings.UserSettingsResponse> GetLoginUser(string idToken);
    Task<BasicInfoResponse> GetAccountTemplate(string idToken);
    Task<ObjectResponse> GetObjectsById(string idToken, string accountId);


    Task<bool> SylevexActivation(string idToken, Domain.Requests.Devices.Sylevex.ActivateSylevexSt2DeviceRequest input);

/// <summary>
/// Unlike IRequestProvider.ReLogin, this returns no value and takes no token.
/// </summary>
Task ReLogin();

Task<List<SimplifiedAccountResponse>> GetWhiteLabels(string idToken);

/// <summary>
/// Needs no token, so it can be called before any login.
/// </summary>
Task<WhiteLabelConfiguration> GetWhiteLabelConfig();
}
