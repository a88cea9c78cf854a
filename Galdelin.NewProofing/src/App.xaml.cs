using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Helpers.Localization;
using Galdelin.NewProofing.Models;
using Galdelin.NewProofing.MSALClient;
using Galdelin.NewProofing.Resources.Styles;
using Galdelin.NewProofing.Services.Customer;
using Galdelin.NewProofing.Services.Navigation;
using CommunityToolkit.Maui.Views;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Storage;
using Sentry;
using System.Globalization;
using static Galdelin.NewProofing.App;
using Application = Microsoft.Maui.Controls.Application;
using Color = Microsoft.Maui.Graphics.Color;
using ResourceDictionary = Microsoft.Maui.Controls.ResourceDictionary;
using Page = Microsoft.Maui.Controls.Page;
using MessageHandler = CommunityToolkit.Mvvm.Messaging.MessageHandler<object, Microsoft.Maui.Controls.Application>;
using Galdelin.NewProofing.Controls;
#if ANDROID
using Microsoft.Maui.Controls.Compatibility.Platform.Android;
#endif
using Colors = Microsoft.Maui.Graphics.Colors;
#if ANDROID
using Android.Views;
using Android.Graphics;
#endif
using Microsoft.Identity.Client;
using Microsoft.Maui.Layouts;
using AppShell = Galdelin.NewProofing.AppShell;
using Microsoft.Maui.Platform;

namespace Galdelin.NewProofing;

public partial class App : Application
{
    private static App? app;
    private readonly INavigationService _navigationService;
    private readonly IApiService _apiService;
    public static App? Instance => App.app;
    private WhiteLabelConfiguration? WhiteLabelConfig;
    public static event WhiteLabelHandler<bool>? RaiseWhenWhiteLabelLoaded;
    public App(INavigationService navigationService, IApiService apiService)
    {
        _navigationService = navigationService;
        _apiService = apiService;
        // Culture is applied before InitializeComponent so resources loaded from XAML resolve in
        // the saved language.
        SetLanguage();
        InitializeComponent();
        ServiceHelper.SetEnvironment(Preferences.Get("AppEnvironment", "Production"));
        SetupHandlers();
        MainPage = new AppShell(navigationService);

        // Any Application message sent through the default messenger sends the user to the failure
        // screen; navigation is marshalled to the main thread because senders may be on any
        // thread.
        WeakReferenceMessenger.Default.Register<Application>(this, new MessageHandler((r, m) =>
        {
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                await navigationService.NavigateToAsync("FailInstallationPage", null);
            });
        }));
    }

    protected override void OnResume()
    {
        base.OnResume();
    }
    private void SetupHandlers()
    {
#if ANDROID
        EntryHandler.Mapper.AppendToMapping("Borderless", (handler, view) =>
        {
            if (view is BorderlessEntry)
            {
                handler.PlatformView.Background = null;
                handler.PlatformView.SetBackgroundColor(global::Android.Graphics.Color.Transparent);
                handler.PlatformView.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Colors.Transparent.ToAndroid());
            }
            else
            {
                // Entries that are not BorderlessEntry keep their background but lose the tinted
                // underline.
                handler.PlatformView.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Colors.Transparent.ToAndroid());
            }
        });

        PickerHandler.Mapper.AppendToMapping("Borderless", (handler, view) =>
        {
            handler.PlatformView.Background = null;
            handler.PlatformView.SetBackgroundColor(global::Android.Graphics.Color.Transparent);
            handler.PlatformView.BackgroundTintList = Android.Content.Res.ColorStateList.ValueOf(Colors.Transparent.ToAndroid());
        });

        EntryHandler.Mapper.AppendToMapping("Placeholder", (handler, view) =>
        {
            // Applies to every Entry, giving text and placeholder a 10-pixel left inset.
            handler.PlatformView.SetPadding(10, 0, 0, 0);
        });
#endif
    }
    private void SetLanguage()
    {
        // With no saved preference, the device's two-letter language code is used.
        var culture = Preferences.Get("Language", CultureInfo.CurrentCulture.TwoLetterISOLanguageName);
        Language.Culture = new CultureInfo(culture);
        Translator.Instance.Invalidate();
    }

    /// <summary>
    /// The order matters: login fills StateHelper.IdToken, which gates the branding request, and
    /// subscribers to RaiseWhenWhiteLabelLoaded are told only once the dictionary has been swapped.
    /// </summary>
    protected override async void OnStart()
    {
        await CheckLogin();
        await GetWhiteLabelConfig(_apiService);
        await RaiseWhenWhiteLabelLoaded(this, true);
    }
    private async Task CheckLogin()
    {
        AuthenticationResult? result = null;
        try
        {
            // ConfigureAwait(false) lets the rest of this method, including GetUserData, continue
            // off the main thread.
            result = await PCAWrapperB2C.Instance.AcquireTokenSilentAsync(B2CConstants.Scopes).ConfigureAwait(false);
            if (result.IdToken != null)
            {
                StateHelper.IdToken = result.IdToken;
                StateHelper.UserId = result.UniqueId;
                StateHelper.TokenExpiresOn = ServiceHelper.GetExpiryDate(result.ClaimsPrincipal);
                await ServiceHelper.GetUserData();
            }
        }
        catch (MsalUiRequiredException)
        {
            await ServiceHelper.LoginRequired();
        }
        catch (Exception ex)
        {
            SentrySdk.CaptureException(ex);
        }
    }
    /// <summary>
    /// Replaces every merged resource dictionary with one: the default brand colours when there is
    /// no ID token, the call returns null or anything throws, otherwise a dictionary built from the
    /// response. Clearing first means the merged set always ends up holding exactly one dictionary.
    /// </summary>
    public static async Task GetWhiteLabelConfig(IApiService apiService)
    {
        var mergedDictionaries = Current.Resources.MergedDictionaries;
        ResourceDictionary dict = new ColorsGaldelin();
        try
        {
            // Branding is requested only after CheckLogin has set an ID token; with no token the
            // default colours are applied without calling the API.
            if (!string.IsNullOrEmpty(StateHelper.IdToken))
            {
                var response = await apiService.GetWhiteLabelConfig();
                if (response != null)
                {
                    // Only Primary, Primary400 and PrimaryBrush come from the response's colours;
                    // Tertiary and Quaternary stay fixed whatever the organisation. Secondary is
                    // stored as the response value itself rather than parsed into a Color.
                    dict = new ResourceDictionary
                    {
                        { "Primary", Color.FromHex(response.PrimaryColor!) },
                        { "Primary400", Color.FromHex(response.HighlightColor!) },
                        { "Secondary", response.SecondaryColor! },
                        { "Tertiary", Color.FromHex("#343774") },
                        { "Quaternary", Color.FromHex("#ecf0fc") },
                        { "LogoImage", response.LightThemeLogoUrl! },
                        { "LogoText", response.Url + " Installer" },
                        { "RoundBGImage", "selectcustomer.png" },
                        { "PrimaryBrush", new SolidColorBrush(Color.FromHex(response.PrimaryColor!)) }
                    };
                }
            }
        }
        catch (Exception ex)
        {
            SentrySdk.CaptureException(ex);
        }
        finally
        {
            if (mergedDictionaries != null)
            {
                mergedDictionaries.Clear();
                mergedDictionaries.Add(dict);
            }
        }
    }
}
