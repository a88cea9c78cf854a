/*
 * Holds each value in a static property with a public setter, so every page and helper shares one
 * copy for the life of the process and sees a change as soon as it is made. Nothing here raises a
 * change notice, so a view that shows one of these values has to read it again itself. The
 * initializers set the start values, and Clear restores the same ones for the job and module-test
 * groups. For SaveInstallation and the two collections it builds new instances, so any reference
 * taken before Clear still points at the old objects.
 */
using System.Collections.ObjectModel;
using Galdelin.Domain.Requests.Installations;
using Galdelin.Domain.Requests.Installations.Tests;
using Galdelin.Domain.Responses;
using Galdelin.Domain.Responses.Accounts.Services;
using Galdelin.Domain.Responses.DeviceTypes;
using Galdelin.Domain.Responses.Installations;
using Galdelin.Domain.Responses.Installations.Tests;
using Galdelin.Domain.Responses.ObjectTypes;
using Galdelin.Domain.Responses.Objects;
using Galdelin.Domain.Responses.Services;
using Galdelin.Domain.Responses.UserSettings;
using Galdelin.NewProofing.Enums;
using Galdelin.NewProofing.Models;
using Galdelin.NewProofing.Sylevex.Model;

namespace Galdelin.NewProofing.Helpers;

/// <summary>
/// The app's shared state: the environment's settings, the signed-in user, and the installation
/// job in progress, which the wizard's pages fill step by step and <see cref="Clear"/> resets.
/// </summary>
public static class StateHelper
{
    #region Environment (set by ServiceHelper.SetEnvironment)

    /// <summary>
    /// Point at the production constants until another environment is set; the tenant, hostname and
    /// client id have no default and stay null until then.
    /// </summary>
    public static string BaseUrl { get; set; } = AppConstants.BaseUrl_Prod;
    public static string XSubscription { get; set; } = AppConstants.XSubscription_Prod;
    public static string Tenant { get; set; }
    public static string AzureADB2CHostname { get; set; }
    public static string ClientID { get; set; }

    #endregion

    #region Signed-in user

    /// <summary>
    /// Starts as an empty string, while the other user values start null or false; none of them is
    /// touched by Clear.
    /// </summary>
    public static string IdToken { get; set; } = string.Empty;
    public static string UserId { get; set; }
    public static DateTimeOffset? TokenExpiresOn { get; set; }
    public static bool IsLoginLaunched { get; set; }
    public static UserSettingsResponse UserData { get; set; }

    #endregion

    #region Installation job

    /// <summary>
    /// Every property from here through HascheckPropertyStringValue is reset by Clear.
    /// </summary>
    public static string ErrorCode { get; set; }
    public static InstallationType InstallationType { get; set; } = InstallationType.Installation;
    /// <summary>
    /// Start as Guid.Empty, the value Clear also restores.
    /// </summary>
    public static Guid InstallationId { get; set; }
    public static Guid OldDeviceId { get; set; }
    public static bool ExistingInstallation { get; set; }
    public static InstallationResponse ResumeInstallation { get; set; }
    /// <summary>
    /// The only job value created up front rather than left null, so a page can set its fields
    /// without building it first.
    /// </summary>
    public static UpdateInstallationRequest SaveInstallation { get; set; } = new();
    public static BasicInfoResponse SelectedAccount { get; set; }
    public static List<BasicInfoResponse> AccountsList { get; set; }
    public static List<DeviceTypeResponse> SelectDeviceTypesModel { get; set; }
    public static DeviceTypeResponse SelectedDeviceType { get; set; }
    public static SearchDevice SelectedDevice { get; set; }
    public static BeaconData BeaconInformation { get; set; }
    public static List<ObjectTypeResponse> ObjectTypeList { get; set; }
    public static ObjectTypeResponse SelectObjectTypesModel { get; set; }
    public static SearchLicensePlateModel SearchLicensePlateModel { get; set; }
    public static string SelectedObjectName { get; set; }
    public static ObjectResponse SelectedObject { get; set; }
    public static List<AccountServiceResponse> ServicesList { get; set; }
    public static ServiceResponse SelectServiceModel { get; set; }
    public static IList<InstallationInformationResponse> InstallationInformation { get; set; }

    #endregion

    #region Module tests

    /// <summary>
    /// Start as empty collections, so items can be added or bound before any step has filled them.
    /// </summary>
    public static ObservableCollection<InstallationStep> SelectedModules { get; set; } = new();
    public static ObservableCollection<Translation> SelectedTranslation { get; set; } = new();
    public static InstallationTestResponse InstallationTestResponse { get; set; }
    public static List<Guid> ExistingInstallationModules { get; set; }
    public static bool HasModuleTestPage { get; set; }
    public static int CurrentModule { get; set; }
    public static int CurrentIndex { get; set; }
    public static string Device { get; set; }
    public static DateTime? LastCommunicationDateTime { get; set; }
    public static string InternalVoltage { get; set; }
    public static string ExternalVoltage { get; set; }
    public static DateTime? LastUpdatedOn { get; set; }
    public static string CheckPropertyString { get; set; }
    public static string CheckPropertyStringValue { get; set; }
    public static bool HascheckPropertyStringValue { get; set; }

    #endregion

    /// <summary>
    /// Ends the job in progress: every installation and module-test value goes back to its start.
    /// The environment and the signed-in user stay.
    /// </summary>
    public static void Clear()
    {
        // Follows the declaration order of the job and module-test regions; a property added to
        // either needs a line here too, or its value carries over into the next job.
        ErrorCode = null;
        InstallationType = InstallationType.Installation;
        InstallationId = Guid.Empty;
        OldDeviceId = Guid.Empty;
        ExistingInstallation = false;
        ResumeInstallation = null;
        SaveInstallation = new();
        SelectedAccount = null;
        AccountsList = null;
        SelectDeviceTypesModel = null;
        SelectedDeviceType = null;
        SelectedDevice = null;
        BeaconInformation = null;
        ObjectTypeList = null;
        SelectObjectTypesModel = null;
        SearchLicensePlateModel = null;
        SelectedObjectName = null;
        SelectedObject = null;
        ServicesList = null;
        SelectServiceModel = null;
        InstallationInformation = null;
        // New collections instead of clearing the old ones: a view still bound to the old
        // instances keeps showing their items.
        SelectedModules = new();
        SelectedTranslation = new();
        InstallationTestResponse = null;
        ExistingInstallationModules = null;
        HasModuleTestPage = false;
        CurrentModule = 0;
        CurrentIndex = 0;
        Device = null;
        LastCommunicationDateTime = null;
        InternalVoltage = null;
        ExternalVoltage = null;
        LastUpdatedOn = null;
        CheckPropertyString = null;
        CheckPropertyStringValue = null;
        HascheckPropertyStringValue = false;
    }
}
