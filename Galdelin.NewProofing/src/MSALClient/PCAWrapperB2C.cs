/*
 * Builds one MSAL public client for Azure AD B2C from StateHelper's tenant, hostname and client
 * ID, and offers silent and interactive token calls and sign-out on it. The authority strings are
 * static and shared, so every construction, including the one run at type initialization,
 * overwrites them.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Identity.Client;
using Galdelin.NewProofing.Helpers;

namespace Galdelin.NewProofing.MSALClient
{
    public class PCAWrapperB2C
    {
        private static PCAWrapperB2C instance = new PCAWrapperB2C();
        public static string AuthorityBase;
        public static string AuthoritySignInSignUp;

        internal IPublicClientApplication PCA { get; }

        public static PCAWrapperB2C Instance { get => instance; set => instance = value; }

        public PCAWrapperB2C()
        {
            
            AuthorityBase = $"https://{StateHelper.AzureADB2CHostname}/tfp/{StateHelper.Tenant}/";
            AuthoritySignInSignUp = AuthorityBase + B2CConstants.PolicySignUpSignIn;

            PCA = PublicClientApplicationBuilder
                .Create(StateHelper.ClientID)
                .WithB2CAuthority(AuthoritySignInSignUp)
                .WithIosKeychainSecurityGroup(B2CConstants.IOSKeyChainGroup)
                .WithRedirectUri($"msal{StateHelper.ClientID}://auth")
                .Build();


        }


       public async Task<AuthenticationResult> AcquireTokenSilentAsync(string[] scopes)
           
        {
            // The policy argument limits cached accounts to that user flow; with none,
            // FirstOrDefault passes null and MSAL throws rather than returning a result.
            var accounts = await PCA.GetAccountsAsync(B2CConstants.PolicySignUpSignIn).ConfigureAwait(false);
            return await PCA.AcquireTokenSilent(scopes, accounts.FirstOrDefault())
                .WithB2CAuthority(AuthoritySignInSignUp)
                .ExecuteAsync().ConfigureAwait(false);
        }


        internal async Task<AuthenticationResult> AcquireTokenInteractiveAsync(string[] scopes)
            
        {

            // ParentWindow is read at call time and must be set beforehand.
            return await PCA.AcquireTokenInteractive(B2CConstants.Scopes)
                 .WithParentActivityOrWindow(PlatformConfig.Instance.ParentWindow)
                 .WithUseEmbeddedWebView(true)
                .ExecuteAsync().ConfigureAwait(false);
        }


        internal async Task SignOutAsync()
        {
            // Any failure is discarded, so sign-out returns normally even if some accounts remain
            // cached.
            try
            {
                var accounts = await PCA.GetAccountsAsync().ConfigureAwait(false);
                foreach (var account in accounts)
                {
                    await PCA.RemoveAsync(account).ConfigureAwait(false);
                }
            }
            catch (Exception)
            {
            }
        }
        
    }
}
