/*
 * Registers MSAL's browser redirect activity for three schemes, msal plus each client ID in
 * B2CConstants, each with host auth, matching the msal{ClientID}://auth redirect URI that
 * PCAWrapperB2C builds.
 */
using Android.App;
using Android.Content;
using Microsoft.Identity.Client;

namespace Galdelin.NewProofing.Platforms.Android
{
    /// <summary>
    /// Exported so activities outside the app, such as the browser, can start it.
    /// </summary>
    [Activity(Exported = true)]
    [IntentFilter(new[] { Intent.ActionView },
              Categories = new[] { Intent.CategoryBrowsable, Intent.CategoryDefault },
              DataHost = "auth",
              DataScheme = "msalYOUR_PROD_CLIENT_ID")]
    [IntentFilter(new[] { Intent.ActionView },
              Categories = new[] { Intent.CategoryBrowsable, Intent.CategoryDefault },
              DataHost = "auth",
              DataScheme = "msalYOUR_STAGING_CLIENT_ID")]
    [IntentFilter(new[] { Intent.ActionView },
              Categories = new[] { Intent.CategoryBrowsable, Intent.CategoryDefault },
              DataHost = "auth",
              DataScheme = "msalYOUR_DEV_CLIENT_ID")]
    public class MsalActivity : BrowserTabActivity
    {
    }
}
