using Galdelin.NewProofing.Controls;
using Galdelin.NewProofing.Interface;
#if ANDROID
using Galdelin.NewProofing.Platforms.Android.Handlers;
#endif
using Galdelin.NewProofing.Services;
using Galdelin.NewProofing.Services.Customer;
using Galdelin.NewProofing.Services.Navigation;
using Galdelin.NewProofing.Services.RequestProvider;
using Galdelin.NewProofing.Sylevex.Interface;
using Galdelin.NewProofing.Sylevex.Service;
using Galdelin.NewProofing.ViewModels;
using Galdelin.NewProofing.Views;
using CommunityToolkit.Maui;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.ApplicationInsights;

namespace Galdelin.NewProofing;
/// <summary>
/// Extension methods that register the services, view models and pages used through dependency
/// injection.
/// </summary>
public static class MauiProgram
{
    /// <summary>
    /// Used as the Application Insights connection string in AppInsightConfiguration.
    /// </summary>
    public const string connectionString = "InstrumentationKey=<instrumentation-key>;IngestionEndpoint=https://northeurope-2.in.applicationinsights.azure.com/;LiveEndpoint=https://northeurope.livediagnostics.monitor.azure.com/";

    /// <summary>
    /// The app's start: the platform (MainApplication on Android) calls this to build the app with
    /// its services, view models, pages and logging.
    /// </summary>
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        builder
            .UseMauiApp<App>()
            .UseMauiCommunityToolkit()
            .RegisterAppServices()
            .RegisterViewModels()
            .RegisterViews()
            .AppInsightConfiguration();
#if ANDROID
        builder.ConfigureMauiHandlers(handlers => handlers.AddHandler<Entry, EntryHandler>());
#endif
        return builder.Build();
    }

    /// <summary>
    /// Register All Services 
    /// </summary>
    /// <param name="mauiAppBuilder"></param>
    /// <returns></returns>
    public static MauiAppBuilder RegisterAppServices(this MauiAppBuilder mauiAppBuilder)
    {
        // On any exception this returns null instead of the builder.
        try
        {
            // Services are singletons, so every consumer shares one instance for the app's
            // lifetime.
            mauiAppBuilder.Services.AddSingleton<INavigationService, NavigationService>();
            mauiAppBuilder.Services.AddSingleton<IRequestProvider, Services.RequestProvider.RequestProvider>();
            mauiAppBuilder.Services.AddSingleton<IApiService, ApiService>();
            mauiAppBuilder.Services.AddSingleton<IBeaconService, Galdelin.NewProofing.Sylevex.Service.BeaconService>();
            mauiAppBuilder.Services.AddSingleton<ICryptoService, CryptoService>();
            mauiAppBuilder.Services.AddSingleton<Interface.IAppSettings, Sylevex.Service.AppSettings>();
            mauiAppBuilder.Services.AddSingleton<IPopupService, Services.PopupService>();
            mauiAppBuilder.Services.AddSingleton<IDialogService, DialogService>();
            return mauiAppBuilder;
        }
        catch (Exception)
        {
            return null;
        }
    }
    /// <summary>
    /// Register All ViewModels
    /// </summary>
    /// <param name="mauiAppBuilder"></param>
    /// <returns></returns>
    public static MauiAppBuilder RegisterViewModels(this MauiAppBuilder mauiAppBuilder)
    {
        // On any exception this returns null instead of the builder.
        try
        {
            // These view models are singletons and keep their state between visits; the transient
            // ones below are created fresh on each resolve.
            mauiAppBuilder.Services.AddSingleton<HomeViewModel>();
            mauiAppBuilder.Services.AddSingleton<SettingsViewModel>();
            mauiAppBuilder.Services.AddSingleton<InstallTypesViewModel>();
            mauiAppBuilder.Services.AddSingleton<EnvironmentViewModel>();
            mauiAppBuilder.Services.AddSingleton<LanguageViewModel>();
            mauiAppBuilder.Services.AddTransient<SelectCustomerViewModel>(); 
            mauiAppBuilder.Services.AddTransient<SearchDeviceViewModel>();
            mauiAppBuilder.Services.AddTransient<SearchInstallationsViewModel>();
            mauiAppBuilder.Services.AddTransient<AddAccountViewModel>();
            mauiAppBuilder.Services.AddTransient<SelectDeviceTypeViewModel>();
            mauiAppBuilder.Services.AddTransient<SelectObjectTypeViewModel>();
            mauiAppBuilder.Services.AddTransient<SearchLicensePlateViewModel>();
            mauiAppBuilder.Services.AddTransient<ObjectInformationViewModel>();
            mauiAppBuilder.Services.AddTransient<SelectServiceViewModel>();
            mauiAppBuilder.Services.AddTransient<InstallationInformationViewModel>();
            mauiAppBuilder.Services.AddTransient<FinishInstallationDeviceViewModel>();
            mauiAppBuilder.Services.AddTransient<ModulesViewModel>();
            mauiAppBuilder.Services.AddTransient<ModuleTestViewModel>();
            mauiAppBuilder.Services.AddTransient<DeviceInformationViewModel>();
            mauiAppBuilder.Services.AddTransient<InstallaitonsViewModel>();
            mauiAppBuilder.Services.AddTransient<AccountEntryInfoViewModel>();
            mauiAppBuilder.Services.AddTransient<AccountEntryViewModel>();
            mauiAppBuilder.Services.AddTransient<ScanSylevexTagViewModel>();
            mauiAppBuilder.Services.AddTransient<ActivateSylevexTagViewModel>();
            mauiAppBuilder.Services.AddTransient<FailInstallationViewModel>();
            mauiAppBuilder.Services.AddTransient<MessageHistoryViewModel>();


            return mauiAppBuilder;
        }
        catch (Exception)
        {
            return null;
        }
    }
    /// <summary>
    /// Register All Views
    /// </summary>
    /// <param name="mauiAppBuilder"></param>
    /// <returns></returns>
    public static MauiAppBuilder RegisterViews(this MauiAppBuilder mauiAppBuilder)
    {
        // On any exception this returns null instead of the builder.
        try
        {
            // Singleton pages pair with the singleton view models above; the transient pages are
            // rebuilt on each navigation.
            mauiAppBuilder.Services.AddSingleton<LoginRequiredPage>();
            mauiAppBuilder.Services.AddSingleton<HomePage>();
            mauiAppBuilder.Services.AddSingleton<SettingsPage>();
            mauiAppBuilder.Services.AddSingleton<InstallTypePage>();
            mauiAppBuilder.Services.AddSingleton<EnvironmentPage>();
            mauiAppBuilder.Services.AddSingleton<LanguagePage>();
            mauiAppBuilder.Services.AddTransient<SelectCustomerPage>();
            mauiAppBuilder.Services.AddTransient<SelectCustomerSearchPage>();
            mauiAppBuilder.Services.AddTransient<InstallationPage>();
            mauiAppBuilder.Services.AddTransient<SearchDevicePage>();
            mauiAppBuilder.Services.AddTransient<AddAccountPage>();
            mauiAppBuilder.Services.AddTransient<SelectDeviceTypePage>();
            mauiAppBuilder.Services.AddTransient<SelectObjectTypePage>();
            mauiAppBuilder.Services.AddTransient<SearchLicensePlatePage>();
            mauiAppBuilder.Services.AddTransient<ObjectInformationPage>();
            mauiAppBuilder.Services.AddTransient<SelectServicePage>();
            mauiAppBuilder.Services.AddTransient<InstallationInformationPage>();
            mauiAppBuilder.Services.AddTransient<FinishInstallaitionDevicePage>();
            mauiAppBuilder.Services.AddTransient<ModulesPage>();
            mauiAppBuilder.Services.AddTransient<ModuleTestPage>();
            mauiAppBuilder.Services.AddTransient<DeviceInformationPage>();
            mauiAppBuilder.Services.AddTransient<InstallationPage>();
            mauiAppBuilder.Services.AddTransient<Views.PopUps.UninstallPopUp>();
            mauiAppBuilder.Services.AddTransient<AccounEntryInfoPage>();
            mauiAppBuilder.Services.AddTransient<AccountEntryPage>();
            mauiAppBuilder.Services.AddTransient<ScanSylevexTagPage>();
            mauiAppBuilder.Services.AddTransient<ActivateSylevexTagPage>();
            mauiAppBuilder.Services.AddTransient<FailInstallationPage>();
            mauiAppBuilder.Services.AddTransient<MessageHistoryPage>();
            return mauiAppBuilder;
        }
        catch (Exception)
        {
            return null;
        }
    }
    /// <summary>
    /// Configuration of Application Insights
    /// </summary>
    /// <param name="mauiAppBuilder"></param>
    /// <returns></returns>
    public static MauiAppBuilder AppInsightConfiguration(this MauiAppBuilder mauiAppBuilder)
    {
        //Configure AppInsights
        mauiAppBuilder.Logging.AddApplicationInsights(
      configureTelemetryConfiguration: (config) => {
          // The initializer runs on every telemetry item before it is sent.
          config.TelemetryInitializers.Add(new Galdelin.NewProofing.Services.ApplicationInitializer());
          config.ConnectionString = connectionString;
      },
      configureApplicationInsightsLoggerOptions: (options) => { options.IncludeScopes = true; }
      );

        return mauiAppBuilder;

    }
}
