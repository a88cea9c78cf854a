/*
 * Holds the Azure AD B2C settings: one sign-in policy, the default scopes and the iOS keychain
 * group, plus a tenant, login hostname and client ID for each of the production, staging and
 * development environments.
 */
namespace Galdelin.NewProofing.MSALClient
{
    public static class B2CConstants
    {
        // Azure AD B2C Coordinates
        public static string PolicySignUpSignIn = "B2C_1_signin_only";
        /// <summary>
        /// openid and offline_access are standard OpenID Connect scopes, and the second asks the
        /// service to also issue a refresh token.
        /// </summary>
        public static string[] Scopes = new[] { "openid", "offline_access" };
        public static string IOSKeyChainGroup = "com.microsoft.adalcache";

        public static string Tenant_Prod = "prod-tenant.example";
        public static string AzureADB2CHostname_Prod = "prod-login.example";
        public static string ClientID_Prod = "YOUR_PROD_CLIENT_ID";

        public static string Tenant_Stag = "staging-tenant.example";
        public static string AzureADB2CHostname_Stag = "staging-login.example";
        public static string ClientID_Stag = "YOUR_STAGING_CLIENT_ID";

        public static string Tenant_Dev = "dev-tenant.example";
        public static string AzureADB2CHostname_Dev = "dev-login.example";
        public static string ClientID_Dev = "YOUR_DEV_CLIENT_ID";
    }
}
