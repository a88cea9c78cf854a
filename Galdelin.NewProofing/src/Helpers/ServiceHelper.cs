using System.Security.Claims;
using Microsoft.Maui.Platform;
using Microsoft.Maui.LifecycleEvents;
#if ANDROID
using Android.Content;
using Android.Views.InputMethods;
using Android.Views;
#endif
using Galdelin.NewProofing.Views;
using Galdelin.NewProofing.Services.Navigation;
#if ANDROID
using Android.Runtime;
using Android.Widget;
#endif
using Galdelin.NewProofing.Services.Customer;
using Galdelin.Domain.Responses.UserSettings;
using Galdelin.NewProofing.MSALClient;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Identity.Client;
using Microsoft.Maui.Handlers;
#if ANDROID
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
#endif

namespace Galdelin.NewProofing.Helpers;
/// <summary>
/// Static access to the MAUI service container, plus environment switching and sign-in recovery.
/// </summary>
public static class ServiceHelper
{
    static IApiService _apiService => GetService<IApiService>();
    public static INavigationService NavigationService => GetService<INavigationService>();

    public static TService GetService<TService>() => Current.GetService<TService>();
    public static IServiceProvider Current => IPlatformApplication.Current.Services;

#if ANDROID
    public static void RemoveBorder(Entry _entry)
    {
        // A handler mapping applies to every Entry the handler creates, not only the one passed
        // in.
        EntryHandler.Mapper.AppendToMapping("_entry", (handler, view) =>
        {
            handler.PlatformView.SetBackgroundColor(Android.Graphics.Color.Transparent); // Remove all borders
        });
    }
#endif

    public static Border AddBorder(Entry _entry)
    {
        return new Border
        {
            StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = 4 },
            Stroke = Brush.LightGray,
            StrokeThickness = 1.1,
            Margin = new Thickness(4, 0, 4, 0),
            Padding = new Thickness(3, 0, 5, 0),
            Content = _entry
        };
    }

    /// <summary>
    /// Returns the token expiry in local time, or null when there is no exp claim. exp counts
    /// seconds since the Unix epoch, so 3600 is one hour after it. long.Parse throws on a value
    /// that is not a number.
    /// </summary>
    public static DateTimeOffset? GetExpiryDate(ClaimsPrincipal claims)
    {
        string expClaim = claims.FindFirst(x => x.Type == "exp")?.Value;
        if (!string.IsNullOrEmpty(expClaim))
        {
            // The local DateTime is converted implicitly to DateTimeOffset using the local offset.
            DateTime fromTime = TimeZoneInfo.ConvertTimeFromUtc(DateTimeOffset.FromUnixTimeSeconds(long.Parse(expClaim)).DateTime, TimeZoneInfo.Local);
            return fromTime;
        }
        return null;
    }

    public static void SetEnvironment(string selectedEnvironment)
    {
        // The name is stored before the switch, so an unknown name is still saved while the
        // current URLs and sign-in values stay as they were.
        Preferences.Set("AppEnvironment", selectedEnvironment);
        switch (selectedEnvironment)
        {
            case "Production":
                StateHelper.BaseUrl = AppConstants.BaseUrl_Prod;
                StateHelper.Tenant = B2CConstants.Tenant_Prod;
                StateHelper.AzureADB2CHostname = B2CConstants.AzureADB2CHostname_Prod;
                StateHelper.ClientID = B2CConstants.ClientID_Prod;
                // The redirect URI is built from the client id of the chosen environment.
                PlatformConfig.Instance.RedirectUri = $"msal{B2CConstants.ClientID_Prod}://auth";
                StateHelper.XSubscription = AppConstants.XSubscription_Prod;
                break;
            case "Staging":
                StateHelper.BaseUrl = AppConstants.BaseUrl_Stag;
                StateHelper.Tenant = B2CConstants.Tenant_Stag;
                StateHelper.AzureADB2CHostname = B2CConstants.AzureADB2CHostname_Stag;
                StateHelper.ClientID = B2CConstants.ClientID_Stag;
                PlatformConfig.Instance.RedirectUri = $"msal{B2CConstants.ClientID_Stag}://auth";
                StateHelper.XSubscription = AppConstants.XSubscription_Stag;
                break;
            case "Development":
                StateHelper.BaseUrl = AppConstants.BaseUrl_Dev;
                StateHelper.Tenant = B2CConstants.Tenant_Dev;
                StateHelper.AzureADB2CHostname = B2CConstants.AzureADB2CHostname_Dev;
                StateHelper.ClientID = B2CConstants.ClientID_Dev;
                PlatformConfig.Instance.RedirectUri = $"msal{B2CConstants.ClientID_Dev}://auth";
                StateHelper.XSubscription = AppConstants.XSubscription_Dev;
                break;
        }
    }

    /// <summary>
    /// Stored user info and state are cleared and the user is signed out first, so after sign-in
    /// GetUserData fetches the user from the API instead of the cache. Any exception is swallowed.
    /// </summary>
    public static async Task LoginRequired()
    {
        try
        {
            SecureStorageHelper.Remove("LoginUserInfo");
            StateHelper.Clear();
            await PCAWrapperB2C.Instance.SignOutAsync();
            var success = await Relogin();
            if (success)
            {
                // On success, closes the modal shown on top.
                await NavigationService.PopModalAsync();
            }
            else
            {
                // The login page is pushed only when no modal is open, so repeated calls do not
                // stack it.
                if (Shell.Current?.Navigation?.ModalStack?.Count == 0)
                    await Shell.Current?.Navigation?.PushModalAsync(new LoginRequiredPage());
            }
        }
        catch { }
    }


    /// <summary>
    /// Reports success whenever a result came back, even when IdToken was null or user data failed
    /// to load.
    /// </summary>
    static async Task<bool> Relogin()
    {
        AuthenticationResult result = null;
        // Interactive sign-in runs on the main thread. Its errors are sent to Sentry and leave
        // result null.
        await Device.InvokeOnMainThreadAsync(async () =>
        {

            try
            {
                result = await PCAWrapperB2C.Instance.AcquireTokenInteractiveAsync(B2CConstants.Scopes).ConfigureAwait(false);
                if (result.IdToken != null)
                {
                    StateHelper.IdToken = result.IdToken;
                    StateHelper.UserId = result.UniqueId;
                    StateHelper.TokenExpiresOn = GetExpiryDate(result.ClaimsPrincipal);
                    var isLoadUserData = await GetUserData();
                    if (isLoadUserData)
                    {
                        Console.WriteLine("UserData Done");
                    }
                }
            }
            catch (Exception ex)
            {
                Sentry.SentrySdk.CaptureException(ex);
            }
        });
        return result != null;
    }

    /// <summary>
    /// Uses the user cached in secure storage if present; otherwise fetches it with the current
    /// IdToken and caches it. Returns false when the fetch gives null or throws.
    /// </summary>
    public static async Task<bool> GetUserData()
    {
        try
        {
            StateHelper.UserData = await SecureStorageHelper.GetObjectAsync<UserSettingsResponse>("LoginUserInfo");
            if (StateHelper.UserData == null)
            {
                UserSettingsResponse userData = await _apiService.GetLoginUser(StateHelper.IdToken);
                if (userData is not null)
                {
                    await SecureStorageHelper.SaveObjectAsync("LoginUserInfo", userData);
                    StateHelper.UserData = userData;
                    return true;
                }
                else return false;
            }
            else return true;
        }
        catch (Exception ex)
        {
            Sentry.SentrySdk.CaptureException(ex);
            return false;
        }
    }

}
