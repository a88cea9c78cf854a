/*
 * Wraps the backend's installation-related HTTP endpoints: account search and claiming, device,
 * object and service type lookups, installation create, update, finish, replace, move and
 * uninstall, device commands, installation test steps, and user and white-label settings. Each
 * method builds a URI from StateHelper.BaseUrl plus path segments, often reading the selected
 * account, installation id, saved installation and old device id from the static StateHelper. It
 * then hands the request and id token to the injected IRequestProvider. A 404 surfaced as
 * HttpRequestExceptionEx becomes null, false or an empty response object, while other failures
 * propagate unless a method wraps everything in an outer catch. Callers must therefore populate
 * the StateHelper values a method's URI reads before calling it.
 */
using System.Globalization;
using Galdelin.Domain.Data.Filter;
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
using Galdelin.Domain.Responses.UserSettings;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Models;
using Galdelin.NewProofing.Services.RequestProvider;

using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.Logging;
using System.Net;

namespace Galdelin.NewProofing.Services.Customer;

/// <summary>
/// Holds no request state of its own beyond the injected provider and logger; every per-request
/// value comes from parameters or StateHelper, read at the moment each URI is built.
/// </summary>
public class ApiService : IApiService
{
    #region Fields

    /// <summary>
    /// Performs the actual GET, POST, PATCH and content uploads; every endpoint method delegates
    /// HTTP work, token handling and deserialization here.
    /// </summary>
    private readonly IRequestProvider _requestProvider;

    /// <summary>
    /// Used only to record 404 cases, and some methods return on a 404 without logging at all.
    /// </summary>
    public readonly ILogger<ApiService> Logger;
    #endregion

    #region Constructor

    /// <summary>
    /// Both dependencies are stored as given with no null checks, so a missing provider shows up
    /// only when the first request is sent.
    /// </summary>
    public ApiService(IRequestProvider requestProvider, ILogger<ApiService> logger)
    {
        _requestProvider = requestProvider;
        Logger = logger;
    }

    #endregion
    #region Public methods

    /// <summary>
    /// Posts the search parameters as the request body and returns one page of basic account info;
    /// a 404 yields null rather than an empty page, so callers must handle null separately from
    /// zero results.
    /// </summary>
    public async Task<PagedResult<BasicInfoResponse>?> SearchAccounts(string idToken, SearchParams searchParams)
    {
        var uri = $"{StateHelper.BaseUrl}/{AppConstants.Installations}/{AppConstants.accounts}/search";

        try
        {
            // ConfigureAwait(false) lets the continuation resume without the caller's
            // synchronization context; the same pattern is used by most methods here.
            var dto = await _requestProvider.PostAsync<PagedResult<BasicInfoResponse>>(uri, searchParams, idToken).ConfigureAwait(false);
            return dto;
        }
        catch(HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
        {
            Logger.LogError(exHttp, "HttpRequestExceptionEx of GetAccounts");
            return null;
        }
    }

    /// <summary>
    /// Claims access to the given account by POSTing a null body to its claim-access path; the
    /// result is null both on a 404 and whenever the provider itself returns null.
    /// </summary>
    public async Task<ClaimAccountResponse?> GrantInstallerPermissions(string idToken, string accountKey)
    {
        var uri = $"{StateHelper.BaseUrl}/{AppConstants.Installations}/{AppConstants.accounts}/{accountKey}/claim-access";

        ClaimAccountResponse? result = null;
        try
        {
            result = await _requestProvider.PostAsync<ClaimAccountResponse>(uri, null, idToken).ConfigureAwait(false);
        }
        catch (HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
        {
            Logger.LogError(exHttp, "HttpRequestExceptionEx of GetAccounts");
            return null;
        }
        return result;
    }

    /// <summary>
    /// Gets a list of all device types.
    /// </summary>
    /// <param name="idToken">The token associated with the request.</param>
    /// <returns>The Task with a list of device types as result.</returns>
    public async Task<List<DeviceTypeResponse>?> GetDeviceTypes(string idToken)
    {
        // SelectedAccount is read before the try, so if no account is selected the resulting
        // exception reaches the caller instead of being turned into null.
        var uri = $"{StateHelper.BaseUrl}/{AppConstants.Installations}/{AppConstants.accounts}/{StateHelper.SelectedAccount.UniqueId}/{AppConstants.devicetypes}";

        try
        {
            var dto = await _requestProvider.GetAsync<List<DeviceTypeResponse>>(uri, idToken).ConfigureAwait(false);
            return  dto;
        }
        catch (HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
        {
            Logger.LogError(exHttp, "HttpRequestExceptionEx of GetDeviceTypes");
            return null;
        }
    }

    public async Task<List<ObjectTypeResponse>?> GetObjects(string idToken)
    {
        try
        {
            // Unlike GetDeviceTypes, the URI is built inside the outer try, so a missing selected
            // account, a non-404 HTTP error or any other exception is caught by the outer handler
            // and returns null without logging; only the 404 path logs.
            var uri = $"{StateHelper.BaseUrl}/{AppConstants.Installations}/{AppConstants.accounts}/{StateHelper.SelectedAccount.UniqueId}/{AppConstants.objecttypes}";
            try
            {
                var dto = await _requestProvider.GetAsync<List<ObjectTypeResponse>>(uri, idToken).ConfigureAwait(false);
                return dto;
            }
            catch (HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
            {
                Logger.LogError(exHttp, "HttpRequestExceptionEx of GetObjects");
                return null;
            }
        }
        catch (Exception e)
        {
            return null;
        }

    }

    /// <summary>
    /// Gets a list of all DeviceServices.
    /// </summary>
    /// <param name="idToken">The token associated with the request.</param>
    /// <returns>The Task with a list of Device Services as result.</returns>
    public async Task<List<AccountServiceResponse>?> GetServices(string idToken)
    {
        var uri = $"{StateHelper.BaseUrl}/{AppConstants.Installations}/{AppConstants.accounts}/{StateHelper.SelectedAccount.UniqueId}/{AppConstants.services}";

        try
        {
            var dto = await _requestProvider.GetAsync<List<AccountServiceResponse>>(uri, idToken).ConfigureAwait(false);
            return dto;
        }
        catch(HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
        {
            Logger.LogError(exHttp, "HttpRequestExceptionEx of GetServices");
            return null;
        }
    }

    public async Task<ModuleListModel?> GetModules(string idToken)
    {
        // Needs both SelectedAccount and InstallationId set; the "installations" segment and the
        // localeId query value are literals in this URI, so changing AppConstants.Installations
        // does not affect it.
        var uri = $"{StateHelper.BaseUrl}/installations/{AppConstants.accounts}/{StateHelper.SelectedAccount.UniqueId}/{StateHelper.InstallationId}/modules?localeId=1033";

        try
        {
            var result = await _requestProvider.GetAsync<ModuleListModel>(uri, idToken).ConfigureAwait(false);
            return result;
        }
        catch(HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
        {
            Logger.LogError(exHttp, "HttpRequestExceptionEx of GetModules");
            return null;
        }
    }

    public async Task<SearchLicensePlateModel?> SearchLicensePlate(string idToken, string input)
    {
        // The URI reads no account or installation state, so this lookup works before any account
        // is selected.
        var uri = $"{StateHelper.BaseUrl}/{AppConstants.SearchLicensePlate}/{input}";

        try
        {
            var result = await _requestProvider.GetAsync<SearchLicensePlateModel>(uri, idToken).ConfigureAwait(false);
            return result;
        }
        catch (HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
        {
            Logger.LogError(exHttp, "HttpRequestExceptionEx of SearchLicensePlate");
            return null;
        }
    }

    public async Task<InstallationResponse?> StartInstallation(string idToken, CreateInstallationRequest input)
    {
        // Creates the installation under StateHelper.SaveInstallation.AccountId, not the selected
        // account, and returns the server's record, or null on 404.
        var uri = $"{StateHelper.BaseUrl}/{AppConstants.Installations}/{AppConstants.accounts}/{StateHelper.SaveInstallation.AccountId}";
        try
        {
            var result = await _requestProvider.PostAsync<InstallationResponse>(uri, input, idToken).ConfigureAwait(false);
            return result;
        }
        catch (HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
        {
            Logger.LogError(exHttp, "HttpRequestExceptionEx of StartInstallation");
            return null;
        }
        catch(Exception ex)
        {
            // Any failure other than a 404 first sends the current Application object through the
            // default WeakReferenceMessenger so registered recipients can react, then is rethrown
            // with its original stack trace.
            WeakReferenceMessenger.Default.Send(Application.Current);
            throw;
        }
    }

    /// <summary>
    /// PATCHes the changes to the installation identified by SaveInstallation.AccountId and
    /// InstallationId; the bool comes straight from the provider, and a 404 is reported as false,
    /// the same value a false provider result gives.
    /// </summary>
    public async Task<bool> SaveInstallation(string idToken, UpdateInstallationRequest input)
    {
        var uri = $"{StateHelper.BaseUrl}/{AppConstants.Installations}/{AppConstants.accounts}/{StateHelper.SaveInstallation.AccountId}/{StateHelper.InstallationId}";
        try
        {
            var result = await _requestProvider.PatchAsync(uri, input, idToken).ConfigureAwait(false);
            return result;
        }
        catch (HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
        {
            Logger.LogError(exHttp, "HttpRequestExceptionEx of SaveInstallationDto");
            return false;
        }
        catch (Exception ex)
        {
            WeakReferenceMessenger.Default.Send(Application.Current);
            throw;
        }
    }

    /// <summary>
    /// Posts the finish request to the installation's /finish path with the same contract as
    /// SaveInstallation: 404 gives false, anything else notifies through the messenger and
    /// rethrows.
    /// </summary>
    public async Task<bool> FinishInstallation(string idToken, FinishInstallationRequest input)
    {
        var uri = $"{StateHelper.BaseUrl}/{AppConstants.Installations}/{AppConstants.accounts}/{StateHelper.SaveInstallation.AccountId}/{StateHelper.InstallationId}/finish";

        try
        {
            var result = await _requestProvider.PostAsync(uri, input, idToken).ConfigureAwait(false);
            return result;
        }
        catch (HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
        {
            Logger.LogError(exHttp, "HttpRequestExceptionEx of FinishInstallation");
            return false;
        }
        catch (Exception ex)
        {
            WeakReferenceMessenger.Default.Send(Application.Current);
            throw;
        }
    }

    /// <summary>
    /// Searches uninstalled devices by posting the search parameters and returns a single
    /// DeviceModel, or null on 404.
    /// </summary>
    public async Task<DeviceModel?> SearchDevice(string idToken, SearchParams input)
    {
        var uri = $"{StateHelper.BaseUrl}/{AppConstants.Installations}/{AppConstants.devices}/uninstalled";

        try
        {
            var result = await _requestProvider.PostAsync<DeviceModel>(uri, input, idToken).ConfigureAwait(false);
            return result;
        }
        catch (HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
        {
            Logger.LogError(exHttp, "HttpRequestExceptionEx of SearchDevice");
            return null;
        }
    }

    /// <summary>
    /// Requests the device's update history for a window ending now. With a nonzero
    /// defaultFrequencyOfTimer the window reaches back that many seconds plus a 10-second margin,
    /// e.g. 20 gives a start 30 seconds ago; with the default 0 it reaches back 30 minutes.
    /// </summary>
    public async Task<List<DeviceMetadataParsedEventResponse>?> GetUpdatedHistory(string idToken, string deviceId, int defaultFrequencyOfTimer = 0)
    {
        string startDate;

        if (defaultFrequencyOfTimer != 0)
        {
            // The "o" format with InvariantCulture produces an ISO 8601 UTC timestamp ending in Z
            // regardless of the device's culture settings.
            startDate = DateTime.UtcNow
                .AddSeconds(-(defaultFrequencyOfTimer + 10))
                .ToString("o", CultureInfo.InvariantCulture);
        }
        else
        {
            startDate = DateTime.UtcNow
                .AddMinutes(-30)
                .ToString("o", CultureInfo.InvariantCulture);
        }

        // endDate reads DateTime.UtcNow again, so it is slightly later than the instant the start
        // was measured from and the window is a little longer than computed above.
        var uri = $"{StateHelper.BaseUrl}/{AppConstants.Installations}/{AppConstants.devices}/{deviceId}/update-history" +
                  $"?startDate={startDate}" +
                  $"&endDate={DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture)}";

        try
        {
            var result = await _requestProvider.GetAsync<List<DeviceMetadataParsedEventResponse>>(uri, idToken).ConfigureAwait(false);
            return result;
        }
        catch (HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
        {
            Logger.LogError(exHttp, "HttpRequestExceptionEx of GetUpdatedHistory");
            return null;
        }
    }

    /// <summary>
    /// Sends the disable command with an empty-string body; returns the provider's bool, false on
    /// 404, and lets every other exception propagate unchanged.
    /// </summary>
    public async Task<bool> DisableImmobilizer(string idToken, string deviceId)
    {
        var uri = $"{StateHelper.BaseUrl}/{AppConstants.Installations}/{AppConstants.devices}/{deviceId}/immobilizer/disable";
        bool result = false;
        try
        {
            result = await _requestProvider.PostAsync(uri, "", idToken).ConfigureAwait(false);
        }
        catch (HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
        {
            result = false;
        }
        catch (Exception ex)
        {
            throw;
        }
        return result;
    }

    /// <summary>
    /// Mirrors DisableImmobilizer on the enable path, with the same empty body and error handling.
    /// </summary>
    public async Task<bool> EnableImmobilizer(string idToken, string deviceId)
    {
        var uri = $"{StateHelper.BaseUrl}/{AppConstants.Installations}/{AppConstants.devices}/{deviceId}/immobilizer/enable";
        bool result = false;
        try
        {
            result = await _requestProvider.PostAsync(uri, "", idToken).ConfigureAwait(false);
        }
        catch (HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
        {
            result = false;
        }
        catch (Exception ex)
        {
            throw;
        }
        return result;
    }

    /// <summary>
    /// Posts to the device's manufacturer get-configuration command path; the bool is the
    /// provider's result, with the same 404-to-false handling as the immobilizer commands.
    /// </summary>
    public async Task<bool> ConnectDeviceToManufacturer(string idToken, string deviceId)
    {
        var uri = $"{StateHelper.BaseUrl}/{AppConstants.Installations}/{AppConstants.devices}/{deviceId}/commands/manufacturer/get-configuration";
        bool result = false;
        try
        {
            result = await _requestProvider.PostAsync(uri, "", idToken).ConfigureAwait(false);
        }
        catch (HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
        {
            result = false;
        }
        catch (Exception ex)
        {
            throw;
        }
        return result;
    }

    /// <summary>
    /// GPS reset command for the device, using the same empty body and 404-to-false contract.
    /// </summary>
    public async Task<bool> SendResetGPSCommand(string idToken, string deviceId)
    {

        var uri = $"{StateHelper.BaseUrl}/{AppConstants.Installations}/{AppConstants.devices}/{deviceId}/gps/reset";
        bool result = false;
        try
        {
            result = await _requestProvider.PostAsync(uri, "", idToken).ConfigureAwait(false);
        }
        catch (HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
        {
            result = false;
        }
        catch (Exception ex)
        {
            throw;
        }
        return result;
    }

    /// <summary>
    /// Device reset command, following the identical pattern on the /reset path.
    /// </summary>
    public async Task<bool> SendResetDeviceCommand(string idToken, string deviceId)
    {

        var uri = $"{StateHelper.BaseUrl}/{AppConstants.Installations}/{AppConstants.devices}/{deviceId}/reset";
        bool result = false;
        try
        {
            result = await _requestProvider.PostAsync(uri, "", idToken).ConfigureAwait(false);
        }
        catch (HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
        {
            result = false;
        }
        catch (Exception ex)
        {
            throw;
        }
        return result;
    }

    /// <summary>
    /// Uses PostContentAsync so the multipart content is sent as the caller built it rather than
    /// serialized; 404 gives false and other errors propagate.
    /// </summary>
    public async Task<bool> SendPLFileToDeviceCommand(string idToken, string deviceId, MultipartFormDataContent streamContent)
    {
        var uri = $"{StateHelper.BaseUrl}/{AppConstants.Installations}/{AppConstants.devices}/{deviceId}/ProgramPLFile";
        bool result = false;
        try
        {
            result = await _requestProvider.PostContentAsync(uri, streamContent, idToken).ConfigureAwait(false);
        }
        catch (HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
        {
            result = false;
        }
        catch (Exception ex)
        {
            throw;
        }
        return result;
    }

    /// <summary>
    /// Posts the search parameters to the installations search endpoint, so any filtering is
    /// carried entirely in the input; returns null on 404 without logging.
    /// </summary>
    public async Task<PagedResult<InstallationResponse>?> GetInstallationsByDeviceSerialNumber(string idToken, SearchParams input)
    {
        var uri = StateHelper.BaseUrl + "/" + AppConstants.Installations + "/" + "search";

        try
        {
            var dto = await _requestProvider.PostAsync<PagedResult<InstallationResponse>>(uri, input, idToken).ConfigureAwait(false);
            return dto;
        }
        catch (HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
        {
            return null;
        }
    }

	public async Task<bool> ReplaceInstallation(string idToken, ReplaceDeviceRequest input)
	{

		// Requires SaveInstallation, InstallationId and OldDeviceId to be set; the device being
		// replaced is taken from StateHelper.OldDeviceId, not from the request.
		var uri = $"{StateHelper.BaseUrl}/{AppConstants.Installations}/{AppConstants.accounts}/{StateHelper.SaveInstallation.AccountId}/{StateHelper.InstallationId}/device/{StateHelper.OldDeviceId}/replace";

		try
		{
			var result = await _requestProvider.PostAsync(uri, input, idToken).ConfigureAwait(false);
			return result;
		}
		catch (HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
		{
			// A 404 returns false without logging, while other errors trigger the messenger
			// notification and rethrow.
			return false;
		}
		catch (Exception ex)
		{
            WeakReferenceMessenger.Default.Send(Application.Current);
            throw;
		}
	}
	/// <summary>
	/// Uninstall counterpart of ReplaceInstallation, posting to /uninstall on the same account,
	/// installation and old device path.
	/// </summary>
	public async Task<bool> UninstallInstallation(string idToken, UninstallDeviceRequest input)
	{

		var uri = $"{StateHelper.BaseUrl}/{AppConstants.Installations}/{AppConstants.accounts}/{StateHelper.SaveInstallation.AccountId}/{StateHelper.InstallationId}/device/{StateHelper.OldDeviceId}/uninstall";

		try
		{
			var result = await _requestProvider.PostAsync(uri, input, idToken).ConfigureAwait(false);
			return result;
		}
		catch (HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
		{
			return false;
		}
		catch (Exception ex)
		{
            WeakReferenceMessenger.Default.Send(Application.Current);
            throw;
		}
	}
	/// <summary>
	/// Move counterpart of ReplaceInstallation, posting to /move on the same account, installation
	/// and old device path.
	/// </summary>
	public async Task<bool> MoveInstallation(string idToken, MoveDeviceRequest input)
	{

		var uri = $"{StateHelper.BaseUrl}/{AppConstants.Installations}/{AppConstants.accounts}/{StateHelper.SaveInstallation.AccountId}/{StateHelper.InstallationId}/device/{StateHelper.OldDeviceId}/move";

		try
		{
			var result = await _requestProvider.PostAsync(uri, input, idToken).ConfigureAwait(false);
			return result;
		}
		catch (HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
		{
			return false;
		}
		catch (Exception ex)
		{
            WeakReferenceMessenger.Default.Send(Application.Current);
            throw;
		}
	}
	/// <summary>
	/// Fetches one installation of the selected account by unique id; any exception, including a
	/// missing selected account, yields null, and only a 404 is logged.
	/// </summary>
	public async Task<InstallationResponse?> GetInstallationById(string idToken, string uniqueId)
    {
        try
        {
            var uri = $"{StateHelper.BaseUrl}/installations/{AppConstants.accounts}/{StateHelper.SelectedAccount.UniqueId}/{uniqueId}";
            try
            {
                var dto = await _requestProvider.GetAsync<InstallationResponse>(uri, idToken).ConfigureAwait(false);
                return dto;
            }
            catch (HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
            {
                Logger.LogError(exHttp, "HttpRequestExceptionEx of GetInstallationById");
                return null;
            }
        }
        catch (Exception e)
        {
            return null;
        }
    }

    /// <summary>
    /// Starts a test run for the current installation; on 404 it returns a newly constructed
    /// InstallationTestResponse instead of null, so callers always get an object and must inspect
    /// its contents to detect the miss.
    /// </summary>
    public async Task<InstallationTestResponse> ModulesTests(string idToken, CreateInstallationTestRequest request)
    {
        var uri = $"{StateHelper.BaseUrl}/{AppConstants.Installations}/{AppConstants.accounts}/{StateHelper.SelectedAccount.UniqueId}/{StateHelper.InstallationId}/tests";

        try
        {
            var result = await _requestProvider.PostAsync<InstallationTestResponse>(uri, request,idToken).ConfigureAwait(false);
            return result;
        }
        catch (HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
        {
            Logger.LogError(exHttp, "HttpRequestExceptionEx of ModulesTests");
            return new InstallationTestResponse();
        }
    }

    /// <summary>
    /// Takes the account id as a parameter instead of reading SelectedAccount; a null Guid
    /// interpolates as an empty string in the path.
    /// </summary>
    public async Task<InstallationTestResponseWithTranslations> ModulesTestsLast(string idToken, Guid? accountId)
    {
        var uri = $"{StateHelper.BaseUrl}/{AppConstants.Installations}/{AppConstants.accounts}/{accountId}/{StateHelper.InstallationId}/tests/last";

        try
        {
            var result = await _requestProvider.GetAsync<InstallationTestResponseWithTranslations>(uri,idToken).ConfigureAwait(false);
            return result;
        }
        catch(HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
        {
            Logger.LogError(exHttp, "HttpRequestExceptionEx of GetStepInfo");
            return new InstallationTestResponseWithTranslations();
        }
    }

    /// <summary>
    /// Runs one step of an existing test, identified by installationTestId and stepId, by posting
    /// the step request; a 404 returns a default InstallationStepProgressInfo.
    /// </summary>
    public async Task<InstallationStepProgressInfo> TestByStepId(string idToken, string installationTestId, string stepId, ExecuteStepRequest request)
    {
        var uri = $"{StateHelper.BaseUrl}/{AppConstants.Installations}/{AppConstants.accounts}/{StateHelper.SelectedAccount.UniqueId}/{StateHelper.InstallationId}/tests/{installationTestId}/run/{stepId}";

        try
        {
            var result = await _requestProvider.PostAsync<InstallationStepProgressInfo>(uri, request, idToken).ConfigureAwait(false);
            return result;
        }
        catch (HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
        {
            Logger.LogError(exHttp, "HttpRequestExceptionEx of TestByStepId");
            return new InstallationStepProgressInfo();
        }
    }

    /// <summary>
    /// Reads the information for one test step via GET, addressed by the same test and step ids
    /// that TestByStepId uses; a 404 returns an empty InstallationStepInfo.
    /// </summary>
    public async Task<InstallationStepInfo> GetStepInfo(string idToken, string installationTestId, string stepId)
    {
        var uri = $"{StateHelper.BaseUrl}/{AppConstants.Installations}/{AppConstants.accounts}/{StateHelper.SelectedAccount.UniqueId}/{StateHelper.InstallationId}/tests/{installationTestId}/info/{stepId}";

        try
        {
            var result = await _requestProvider.GetAsync<InstallationStepInfo>(uri, idToken).ConfigureAwait(false);
            return result;
        }
        catch (HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
        {
            Logger.LogError(exHttp, "HttpRequestExceptionEx of GetStepInfo");
            return new InstallationStepInfo();
        }
    }

    /// <summary>
    /// Loads the signed-in user's settings from Users/me; a 404 yields a default-constructed
    /// response rather than null.
    /// </summary>
    public async Task<UserSettingsResponse> GetLoginUser(string idToken)
    {
        var uri = StateHelper.BaseUrl + "/" + AppConstants.Installations + "/"  + "Users" + "/" + "me";

        try
        {
            var dto = await _requestProvider.GetAsync<UserSettingsResponse>(uri, idToken).ConfigureAwait(false);
            return dto;
        }
        catch (HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
        {
            Logger.LogError(exHttp, "HttpRequestExceptionEx of GetLoginUser");
            return new UserSettingsResponse();
        }
    }

    /// <summary>
    /// Fetches the account template, which needs no selected account; a 404 returns an empty
    /// BasicInfoResponse.
    /// </summary>
    public async Task<BasicInfoResponse> GetAccountTemplate(string idToken)
    {
        var uri = StateHelper.BaseUrl + "/" + "installations" + "/" + "account-template";

        try
        {
            var dto = await _requestProvider.GetAsync<BasicInfoResponse>(uri, idToken).ConfigureAwait(false);
            return dto;
        }
        catch (HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
        {
            Logger.LogError(exHttp, "HttpRequestExceptionEx of GetLoginUser");
            return new BasicInfoResponse();
        }
    }

    /// <summary>
    /// Uses the same outer catch-all as GetObjects: any failure yields null, and only a 404 is
    /// logged.
    /// </summary>
    public async Task<ObjectResponse?> GetObjectsById(string idToken, string objectId)
    {
        try
        {
            var uri = $"{StateHelper.BaseUrl}/{AppConstants.Installations}/{AppConstants.accounts}/{StateHelper.SelectedAccount.UniqueId}/Objects/{objectId}";
            try
            {
                var dto = await _requestProvider.GetAsync<ObjectResponse?>(uri, idToken).ConfigureAwait(false);
                return dto;
            }
            catch (HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
            {
                Logger.LogError(exHttp, "HttpRequestExceptionEx of GetObjects");
                return null;
            }
        }
        catch (Exception e)
        {
            return null;
        }

    }

    /// <summary>
    /// Reports an activation for the current installation under the selected account. This await
    /// has no ConfigureAwait(false), so the continuation resumes on the caller's context, and
    /// exceptions other than a 404 propagate without the messenger notification.
    /// </summary>
    public async Task<bool> SylevexActivation(string idToken, Domain.Requests.Devices.Sylevex.ActivateSylevexSt2DeviceRequest input)
    {
        var uri = $"{StateHelper.BaseUrl}/{AppConstants.Installations}/{AppConstants.accounts}/{StateHelper.SelectedAccount.UniqueId}/{StateHelper.InstallationId}/sylevex/report-activation";
		try
		{
            var result = await _requestProvider.PostAsync(uri, input, idToken);
            return result;
        }
		catch (HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
		{
            Logger.LogError(exHttp, "HttpRequestExceptionEx of StartInstallation");
            return false;
        }
	}
    /// <summary>
    /// Lists white-label accounts without reference to any selected account, and like the other
    /// catch-all methods turns every failure into null.
    /// </summary>
    public async Task<List<SimplifiedAccountResponse>?> GetWhiteLabels(string idToken)
    {
        try
        {
            var uri = $"{StateHelper.BaseUrl}/installations/whitelabels";
            try
            {
                var dto = await _requestProvider.GetAsync<List<SimplifiedAccountResponse>>(uri, idToken).ConfigureAwait(false);
                return dto;
            }
            catch (HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
            {
                Logger.LogError(exHttp, "HttpRequestExceptionEx of GetWhiteLabels");
                return null;
            }
        }
        catch (Exception e)
        {
            return null;
        }
    }
    
    /// <summary>
    /// Takes no token parameter and uses StateHelper.IdToken, so the stored token must be set
    /// before calling; a 404 returns null without logging.
    /// </summary>
    public async Task<WhiteLabelConfiguration?> GetWhiteLabelConfig()
    {
	    var uri = $"{StateHelper.BaseUrl}/installations/users/me/wl";
	    try
	    {
		    var whiteLabelConfig = await _requestProvider.GetAsync<WhiteLabelConfiguration>(uri, StateHelper.IdToken).ConfigureAwait(false);
		    return whiteLabelConfig;
	    }
	    catch (HttpRequestExceptionEx exHttp) when (exHttp.HttpCode == HttpStatusCode.NotFound)
	    {
		    return null;
	    }
    }

	/// <summary>
	/// Delegates re-authentication entirely to the request provider; nothing held by this class
	/// changes.
	/// </summary>
	public async Task ReLogin()
	{
		await _requestProvider.ReLogin();
	}
    #endregion
}
