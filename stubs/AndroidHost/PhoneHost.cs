// Part of the phone's stand-in (not the app): starts the app the way Android and MAUI's platform
// layer would, and reports what the user would see. No screen is drawn.
using System.Reflection;
using CommunityToolkit.Maui.Alerts;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Views;
using Galdelin.NewProofing;
using Galdelin.NewProofing.MSALClient;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Storage;

namespace Galdelin.AndroidHost;

/// <summary>
/// The phone: a UI thread, the platform's storage, a window with a handler over the app's
/// services, and the window's lifecycle, which runs <c>App.OnStart</c>.
/// </summary>
public sealed class PhoneHost : IPlatformApplication, IDisposable
{
    private PhoneHost(string dataFolder, Action<string> show)
    {
        Show = show;
        Ui = new UiThread();
        Ui.Unhandled += ex => Show($"[crash] {ex}");
        Directory.CreateDirectory(dataFolder);
        SetPlatformDefault(typeof(Preferences), new PhonePreferences(new FileStore(Path.Combine(dataFolder, "preferences.json"))));
        SetPlatformDefault(typeof(SecureStorage), new PhoneSecureStorage(new FileStore(Path.Combine(dataFolder, "securestorage.json"))));
        typeof(MainThread).GetMethod("SetCustomImplementation", BindingFlags.Static | BindingFlags.NonPublic)!
            .Invoke(null, [() => Ui.IsMainThread, (Action<Action>)(action => Ui.Dispatch(action))]);
        typeof(AppInfo).GetMethod("SetCurrent", BindingFlags.Static | BindingFlags.NonPublic)!.Invoke(null, [new PhoneAppInfo(show)]);
        typeof(DeviceInfo).GetMethod("SetCurrent", BindingFlags.Static | BindingFlags.NonPublic)!.Invoke(null, [new PhoneDeviceInfo()]);
        DispatcherProvider.SetCurrent(Ui);
    }

    public UiThread Ui { get; }

    /// <summary>Where the host writes what the user would see.</summary>
    public Action<string> Show { get; }

    /// <summary>The answer given to the app's alerts: accept (true) or cancel.</summary>
    public bool AlertAnswer { get; set; } = true;

    public IServiceProvider Services { get; private set; } = null!;

    public IApplication Application { get; private set; } = null!;

    public Window Window { get; private set; } = null!;

    /// <summary>The page in front: the top modal page, else the shell's current page.</summary>
    public Page? CurrentPage => Window.Navigation.ModalStack.LastOrDefault() ?? (Window.Page as Shell)?.CurrentPage ?? Window.Page;

    /// <summary>
    /// Starts the app against the back end at <paramref name="backendUrl"/>, which stands in for
    /// every environment's address. The sign-in service's hosts point at 127.0.0.1, where nothing
    /// answers, and its client ids, placeholders in the app that no URI accepts, get one id of this
    /// phone's. <paramref name="signedIn"/>: the fitter signed in on this phone before.
    /// </summary>
    public static async Task<PhoneHost> StartAsync(string backendUrl, string dataFolder, Action<string> show, bool signedIn = false)
    {
        AppConstants.BaseUrl_Prod = AppConstants.BaseUrl_Stag = AppConstants.BaseUrl_Dev = backendUrl;
        B2CConstants.AzureADB2CHostname_Prod = B2CConstants.AzureADB2CHostname_Stag = B2CConstants.AzureADB2CHostname_Dev = "127.0.0.1";
        B2CConstants.ClientID_Prod = B2CConstants.ClientID_Stag = B2CConstants.ClientID_Dev = "00000000-0000-4000-8000-00000000c11d";
        var host = new PhoneHost(dataFolder, show);
        Toast.Shown += host.OnToast;
        Popup.Opened += host.OnPopup;
        await host.Ui.Invoke(() => host.Launch(signedIn));
        return host;
    }

    private void Launch(bool signedIn)
    {
        IPlatformApplication.Current = this;
        var mauiApp = MauiProgram.CreateMauiApp();
        Services = mauiApp.Services;
        // The phone sends no telemetry from here: the ingestion host named in the app is not reached.
        Services.GetRequiredService<IOptions<TelemetryConfiguration>>().Value.DisableTelemetry = true;
        Application = Services.GetRequiredService<IApplication>();
        // A new process on the phone: the sign-in client starts from the environment just applied.
        PCAWrapperB2C.Instance = new PCAWrapperB2C();
        // Likewise the tag activation service, made again over this app's Bluetooth radio.
        Galdelin.NewProofing.Services.TagActivationService._instance = null;
        if (signedIn)
        {
            // The fitter of the back end stand-in's seed signed in on this phone before.
            SignedInPhone.Seed(Guid.Parse("dc431085-9380-4b31-9537-910235b4bf69"), "installer@example.com", "Test", "Installer");
        }
        Window = (Window)Application.CreateWindow(null);
        var handler = new HostWindowHandler();
        handler.SetMauiContext(new MauiContext(new PhoneServices(this)));
        Window.Handler = handler;
        // The window's page gets a platform view too; MAUI then connects the page's alerts.
        var pageHandler = new HostPageHandler();
        pageHandler.SetMauiContext(handler.MauiContext!);
        Window.Page!.Handler = pageHandler;
        Window.ModalPushed += (_, e) => Show($"[modal] {Describe(e.Modal)}");
        if (Window.Page is Shell shell)
        {
            shell.Navigated += (_, _) => Show($"[page] {Describe(shell.CurrentPage)}");
            // The shell's renderer builds a tab's page when the tab is shown, first at start; the
            // shell tells it has navigated only then.
            void ShowTab() => ((IShellContentController)shell.CurrentItem.CurrentItem.CurrentItem).GetOrCreateContent();
            shell.PropertyChanged += (_, e) =>
            {
                if (e.PropertyName == nameof(Shell.CurrentState)) ShowTab();
            };
            ShowTab();
        }
        IWindow window = Window;
        window.Created();
        window.Activated();
        Show($"[page] {Describe(CurrentPage)}");
    }

    /// <summary>A page's type and title, as the user would read it.</summary>
    public static string Describe(Page? page)
    {
        if (page is null) return "(none)";
        var title = page.Parent is ShellContent { Title.Length: > 0 } content ? content.Title : page.Title;
        return string.IsNullOrEmpty(title) ? page.GetType().Name : $"{page.GetType().Name} \"{title}\"";
    }

    private static void SetPlatformDefault(Type essentials, object implementation) =>
        essentials.GetMethod("SetDefault", BindingFlags.Static | BindingFlags.NonPublic)!.Invoke(null, [implementation]);

    private Task<bool> OnAlert(Page page, AlertArguments alert)
    {
        var accept = AlertAnswer && alert.Accept is not null;
        Show($"[alert] {alert.Title}: {alert.Message} -> {(accept ? alert.Accept : alert.Cancel)}");
        return Task.FromResult(accept);
    }

    private void OnToast(IToast toast) => Show($"[toast] {toast.Text}");

    private void OnPopup(Popup popup) => Show($"[popup] {popup.GetType().Name}");

    public void Dispose()
    {
        Toast.Shown -= OnToast;
        Popup.Opened -= OnPopup;
        Ui.Stop();
    }

    /// <summary>The window's platform side: a plain object, so the handler can hold a MauiContext.</summary>
    private sealed class HostWindowHandler : WindowHandler
    {
        protected override object CreatePlatformElement() => new();
    }

    /// <summary>The page's platform side: a plain object.</summary>
    private sealed class HostPageHandler() : ViewHandler<IView, object>(ViewMapper)
    {
        protected override object CreatePlatformView() => new();
    }

    /// <summary>The app's services, plus the platform's alert dialog that MAUI looks up by key.</summary>
    private sealed class PhoneServices(PhoneHost host) : IKeyedServiceProvider
    {
        public object? GetService(Type serviceType) => host.Services.GetService(serviceType);

        public object? GetKeyedService(Type serviceType, object? serviceKey) =>
            serviceKey as string == "Microsoft.Maui.Controls.DisplayAlert" && serviceType == typeof(Func<Page, AlertArguments, Task<bool>>)
                ? new Func<Page, AlertArguments, Task<bool>>(host.OnAlert)
                : (host.Services as IKeyedServiceProvider)?.GetKeyedService(serviceType, serviceKey);

        public object GetRequiredKeyedService(Type serviceType, object? serviceKey) =>
            GetKeyedService(serviceType, serviceKey) ?? throw new InvalidOperationException($"No service {serviceType}");
    }
}
