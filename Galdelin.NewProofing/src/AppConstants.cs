/*
 * Holds app-wide configuration as static members: a base URL and subscription key for each of
 * three environments, route names shared with the shell's route registration, resource path
 * strings, key names, environment names, a password hash, and error-reporting and identity
 * settings. The const members are compiled into calling code, while the public static string and
 * array fields can be reassigned or altered at run time by any code.
 */
using Microsoft.Identity.Client;

namespace Galdelin.NewProofing
{
    public static class AppConstants
    {
        /// <summary>
        /// Each base URL ends at the versioned path segment and has no trailing slash.
        /// </summary>
        public static string BaseUrl_Prod = "https://integration.installs.example/installations/v1";
        public static string BaseUrl_Stag = "https://staging.integrations.installs.example/installations/v1";
        public static string BaseUrl_Dev = "https://dev.installs.example/installations/v1";
        /// <summary>
        /// Subscription keys, one for each of the Prod, Stag and Dev suffixes used by the base URLs
        /// above.
        /// </summary>
        public static string XSubscription_Prod = "<prod-subscription-key>";
        public static string XSubscription_Stag = "<staging-subscription-key>";
        public static string XSubscription_Dev = "<dev-subscription-key>";

        /// <summary>
        /// Route names: each value equals its member name, and AppShell registers 23 of these 26
        /// with Routing.RegisterRoute, so changing a value changes the route string that navigation
        /// must use.
        /// </summary>
        public const string HomePage = "HomePage";
        public const string InstallationPage = "InstallationPage";
        public const string SettingsPage = "SettingsPage";
        public const string MainPage = "MainPage";
        public const string SelectCustomerPage = "SelectCustomerPage";
        public const string InstallTypePage = "InstallTypePage";
        public const string SearchDevicePage = "SearchDevicePage";
        public const string AddAccountPage = "AddAccountPage";
        public const string SelectDeviceTypePage = "SelectDeviceTypePage";
        public const string ScanSylevexTagPage = "ScanSylevexTagPage";
        public const string ActivateSylevexTagPage = "ActivateSylevexTagPage";
        public const string SelectObjectTypePage = "SelectObjectTypePage";
        public const string SearchLicensePlatePage = "SearchLicensePlatePage";
        public const string ObjectInformationPage = "ObjectInformationPage";
        public const string SelectServicePage = "SelectServicePage";
        public const string InstallationInformationPage = "InstallationInformationPage";
        public const string FinishInstallaitionDevicePage = "FinishInstallaitionDevicePage";
        public const string LanguagePage = "LanguagePage";
        public const string ModulesPage = "ModulesPage";
        public const string ModuleTestPage = "ModuleTestPage";
        public const string DeviceInformationPage = "DeviceInformationPage";
        public const string EnvironmentPage = "EnvironmentPage";
        public const string AccounEntryInfoPage = "AccounEntryInfoPage";
        public const string AccountEntryPage = "AccountEntryPage";
        public const string FailInstallationPage = "FailInstallationPage";
        public const string MessageHistoryPage = "MessageHistoryPage";


        /// <summary>
        /// Resource path strings: none has a leading or trailing slash, and SearchLicensePlate
        /// spans two segments.
        /// </summary>
        public static string accounts = "accounts";
        public static string devicetypes = "device-types";
        public static string objecttypes = "object-types";
        public static string services = "services";
        public static string devicemodules = "devicemodules";
        public static string SearchLicensePlate = "Utility/vehicle-info";
        public static string devices = "devices";
        public static string Installations = "installations";
        public static string Finish = "finish";

        public const string IdToken = "IdToken";
        public const string LoginUserInfo = "LoginUserInfo";

        public const string GaldelinC = "GaldelinC";
        public const string SylevexST2 = "SylevexST2";
        public const string NewPlateform = "New platform";
        public const string DeviceConfiguration = "Device Configuration";
        public const string Ignition = "Ignition";
        /// <summary>
        /// Names of the three environments, the same count as the base URL and key pairs above.
        /// </summary>
        public const string Production = "Production";
        public const string Staging = "Staging";
        public const string Development = "Development";
        public const string AppEnvironment = "AppEnvironment";

        /// <summary>
        /// SHA-256, as upper-case hex, of the trimmed and lower-cased password that switches the
        /// environment. Only the hash is shipped, not the password.
        /// </summary>
        public const string Password_Dev = "B19714E8A81A4DE0FD9CA2ED512E4E32620A8E3A55D57796F59898AEAB1EFD76";
        public const string WhiteLabelVarient = "Galdelin";

        public const string SentryDSN = "<sentry-dsn>";

        /// <summary>
        /// Holds only a host name, with no scheme or path, unlike the BaseUrl fields.
        /// </summary>
        public static string ServiceUri = "identity-dev.installs.example";
        public static string ApplicationId = "<application-id>";
        /// <summary>
        /// Standard OpenID Connect scopes: openid asks for an ID token and offline_access for a
        /// refresh token; the array is shared and any caller can overwrite its elements.
        /// </summary>
        public static string[] Scopes = { "openid", "offline_access" };
    }
}
