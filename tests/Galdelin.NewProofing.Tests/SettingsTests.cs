/*
 * Walks the Settings tab through a Phone: choosing Dutch, switching to Development with a
 * password, a refused password, signing out, and the header cross that drops a started job.
 * Helpers build the routes in: ToSettings navigates by Shell route, TapRow fires a row's tap
 * gesture through reflection, ToEnvironment unlocks the hidden Environment row, and AskDevelopment
 * waits for the password popup. Several tests clear a static value and then restart the app on the
 * same data folder and back end, to check what is read back at start. The tests share static state
 * (Preferences, StateHelper, Popup.Current), and the assembly runs them one at a time.
 */
using System.Globalization;
using System.Reflection;
using System.Text;
using CommunityToolkit.Maui.Views;
using Galdelin.NewProofing.Controls;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.MSALClient;
using Galdelin.NewProofing.ViewModels;
using Galdelin.NewProofing.Views;
using Galdelin.NewProofing.Views.PopUps;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;

namespace Galdelin.NewProofing.Tests;

/// <summary>The Settings tab's jobs (language, environment, sign-out) and cancelling a job.</summary>
public class SettingsTests
{
    /// <summary>The app's <c>Language.Culture</c> (the resources' class is internal to the app).</summary>
    private static readonly PropertyInfo Culture = typeof(App).Assembly
        .GetType("Galdelin.NewProofing.Helpers.Localization.Language")!.GetProperty("Culture", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)!;

    /// <summary>The Settings tab, tapped in the tab bar.</summary>
    private static async Task<SettingsPage> ToSettings(Phone phone)
    {
        // Waiting for Home first ensures Shell is up before it is asked to navigate.
        await phone.WaitForPage<HomePage>();
        // The absolute route selects the Settings tab, as a tap in the tab bar would.
        await phone.Ui(() => Shell.Current.GoToAsync("//SettingsPage"));
        return await phone.WaitForPage<SettingsPage>();
    }

    /// <summary>What a tap on <paramref name="view"/> does: its tap gesture fires.</summary>
    private static void Tap(View view) =>
        typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)!
            .Invoke(view.GestureRecognizers.OfType<TapGestureRecognizer>().Single(), [view, null]);

    /// <summary>Taps the Settings row titled <paramref name="title"/>.</summary>
    private static Task TapRow(Phone phone, SettingsPage page, string title) =>
        phone.Ui(() => Tap(page.GetVisualTreeDescendants().OfType<CustomCellView>().Single(cell => cell.TitleText == title)));

    /// <summary>The version label tapped ten times, then the Environment row: the environment's page.</summary>
    private static async Task<EnvironmentViewModel> ToEnvironment(Phone phone)
    {
        var settings = await ToSettings(phone);
        var vm = (SettingsViewModel)settings.BindingContext;
        // Ten taps on the version label unlock the Environment row; the wait covers the flag being
        // set on the UI thread.
        for (var tap = 0; tap < 10; tap++) await phone.Tap(vm.AppVersionTappedCommand);
        await phone.Until(() => vm.IsEnvironmentShown, "environment row shown");
        await TapRow(phone, settings, "Environment");
        return (EnvironmentViewModel)(await phone.WaitForPage<EnvironmentPage>()).BindingContext;
    }

    /// <summary>Development chosen on the environment's page: the password popup.</summary>
    private static async Task<EnvironmentPopUp> AskDevelopment(Phone phone)
    {
        var vm = await ToEnvironment(phone);
        // The selection is set on the UI thread, then Continue opens the password popup for
        // Development.
        await phone.Ui(() => vm.SelectedEnvironment = "Development");
        await phone.Tap(vm.ContinueCommand);
        // Popup.Current is the newest open popup; it must be the environment popup and still open.
        await phone.Until(() => Popup.Current is EnvironmentPopUp { IsOpen: true }, "password asked");
        return (EnvironmentPopUp)Popup.Current!;
    }

    private static Task TypePassword(Phone phone, EnvironmentPopUp popup, string password) => phone.Ui(() =>
    {
        // The entry is found by its x:Name. Setting Text and raising Completed is what typing and
        // the keyboard's action key do.
        var entry = popup.FindByName<Entry>("entry_Password");
        entry.Text = password;
        entry.SendCompleted();
    });

    [Fact]
    public async Task Dutch_chosen_in_Settings_shows_at_once_is_saved_and_used_at_the_next_start()
    {
        await using var phone = await Phone.StartAsync();
        var settings = await ToSettings(phone);
        await TapRow(phone, settings, "Language");
        var languages = await phone.WaitForPage<LanguagePage>();
        var list = languages.FindByName<ListView>("ItemsListView");
        // Selecting the item triggers the language change and the return to Settings.
        await phone.Ui(() => list.SelectedItem = ((LanguageViewModel)languages.BindingContext).LanguageList.Single(l => l.LanguageCode == "nl"));
        await phone.WaitForPage<SettingsPage>();

        // The choice is saved as the Language preference, applied to the app's culture and held by
        // the view model.
        Assert.Equal("nl", Preferences.Get("Language", ""));
        Assert.Equal("nl", ((CultureInfo)Culture.GetValue(null)!).Name);
        Assert.Equal("nl", ((SettingsViewModel)settings.BindingContext).SelectedLanguage.LanguageCode);
        // Row titles and tab titles turn Dutch at once, without a restart.
        var rows = settings.GetVisualTreeDescendants().OfType<CustomCellView>().Select(cell => cell.TitleText).ToArray();
        Assert.Contains("Taal", rows);
        Assert.Contains("Uitloggen", rows);
        Assert.Equal(["Start", "Instellingen"], phone.TabTitles);

        Culture.SetValue(null, null); // a new process starts with no culture chosen
        // The restart reuses the data folder, so only the saved preference can bring nl back.
        await using var restarted = await phone.RestartAsync();
        await restarted.WaitForPage<HomePage>();
        Assert.Equal("nl", ((CultureInfo)Culture.GetValue(null)!).Name);
        Assert.Equal(["Start", "Instellingen"], restarted.TabTitles);
    }

    [Fact]
    public async Task Development_with_the_codes_password_signs_out_switches_and_is_applied_at_the_next_start()
    {
        await using var phone = await Phone.StartAsync();
        var popup = await AskDevelopment(phone);
        // The right password signs the fitter out, so the sign-in page is expected next.
        await TypePassword(phone, popup, "ADMIN_PASSWORD_PLACEHOLDER");

        await phone.WaitForPage<LoginRequiredPage>();
        // The environment is saved, and its tenant and subscription key are applied at once.
        Assert.Equal("Development", Preferences.Get("AppEnvironment", ""));
        Assert.Equal(B2CConstants.Tenant_Dev, StateHelper.Tenant);
        Assert.Equal(AppConstants.XSubscription_Dev, StateHelper.XSubscription);

        StateHelper.Tenant = null; // a new process starts with no environment applied
        // After the restart, the tenant must come back from the saved environment.
        await using var restarted = await phone.RestartAsync();
        await restarted.WaitForPage<HomePage>();
        Assert.Equal(B2CConstants.Tenant_Dev, StateHelper.Tenant);
    }

    /// <summary>Anyone may read the shipped app: the password is not in it, in either case.</summary>
    [Fact]
    public void The_development_password_is_not_in_the_shipped_app()
    {
        // The assembly file is read as raw bytes and searched for the UTF-16 bytes of both
        // casings; -1 means not found.
        var shipped = File.ReadAllBytes(typeof(App).Assembly.Location);
        foreach (var password in new[] { "ADMIN_PASSWORD_PLACEHOLDER", "admin_password_placeholder" })
            Assert.Equal(-1, shipped.AsSpan().IndexOf(Encoding.Unicode.GetBytes(password)));
    }

    [Fact]
    public async Task A_wrong_development_password_is_refused_and_the_environment_stays()
    {
        await using var phone = await Phone.StartAsync();
        var popup = await AskDevelopment(phone);
        await TypePassword(phone, popup, "letmein");

        // A wrong password gives the Invalid Password toast and leaves the popup open.
        await phone.Until(() => phone.Screen.Contains("[toast] Invalid Password"), "password refused");
        Assert.True(popup.IsOpen);
        // The popup's only image with a gesture is its close control; tapping it closes the popup
        // without switching.
        await phone.Ui(() => Tap(popup.GetVisualTreeDescendants().OfType<Image>().Single(image => image.GestureRecognizers.Count > 0)));

        Assert.False(popup.IsOpen);
        Assert.IsType<EnvironmentPage>(phone.Page);
        // Production stays saved and applied.
        Assert.Equal("Production", Preferences.Get("AppEnvironment", ""));
        Assert.Equal(B2CConstants.Tenant_Prod, StateHelper.Tenant);
    }

    [Fact]
    public async Task Logout_signs_the_fitter_out_and_asks_to_sign_in()
    {
        await using var phone = await Phone.StartAsync();
        var settings = await ToSettings(phone);
        // The fitter's sign-in data is kept in secure storage under LoginUserInfo, and logging out
        // removes it.
        await phone.Until(() => StateHelper.UserData is not null, "fitter's data kept");
        Assert.NotNull(await SecureStorage.GetAsync("LoginUserInfo"));
        await TapRow(phone, settings, "Log out");

        await phone.WaitForPage<LoginRequiredPage>();
        Assert.Null(await SecureStorage.GetAsync("LoginUserInfo"));
    }

    [Fact]
    public async Task The_header_cross_confirmed_clears_the_job_and_returns_Home()
    {
        await using var phone = await Phone.StartAsync();
        await Walk.ToInstallType(phone);
        await Walk.ChooseCustomer(phone, "Ac", "Acme Transport");
        var deviceTypes = await phone.WaitForPage<SelectDeviceTypePage>();
        // Choosing a customer starts an installation and gives it an id.
        Assert.NotEqual(Guid.Empty, StateHelper.InstallationId);

        // HomeCommand asks for confirmation first; the host's screen log records the alert
        // answered with Yes.
        await phone.Tap(((SelectDeviceTypeViewModel)deviceTypes.BindingContext).HomeCommand);

        await phone.WaitForPage<HomePage>();
        Assert.Contains(phone.Screen, line => line.StartsWith("[alert] Confirm?") && line.EndsWith("-> Yes"));
        // Once confirmed, the job's id and the chosen account are both cleared.
        Assert.Equal(Guid.Empty, StateHelper.InstallationId);
        Assert.Null(StateHelper.SelectedAccount);
    }
}
