/*
 * Builds the app's Shell: the constructor loads the XAML layout, registers pages under route names
 * in Shell's static routing table, and keeps the injected navigation service. Routes are
 * registered in the constructor, before the platform handler can be attached. When a handler is
 * attached, the navigation service's InitializeAsync is started.
 */
using Galdelin.NewProofing.Services.Navigation;
using Galdelin.NewProofing.Views;
namespace Galdelin.NewProofing
{
    public partial class AppShell : Shell
    {
        private readonly INavigationService _navigationService;
        public AppShell(INavigationService navigationService)
        {
            InitializeComponent();

            // Routing is static and process-wide, so these registrations outlive this shell
            // instance and would run again if another AppShell were built.
            InitializeRouting();

            _navigationService = navigationService;
        }
        protected override void OnHandlerChanged()
        {
            base.OnHandlerChanged();
            // Handler becomes null when the shell is detached from its platform view, so setup
            // runs only on attachment, and again on every reattachment.
            if (Handler is not null)
            {
                // The call's result is discarded, so OnHandlerChanged doesn't wait for it to
                // finish.
                _navigationService.InitializeAsync();
            }
        }

        private static void InitializeRouting()
        {
            // Two routes use literal names with no AppConstants member and the rest reuse
            // AppConstants values, while HomePage, MainPage and SettingsPage aren't registered
            // here.
            Routing.RegisterRoute("LoginRequiredPage", typeof(LoginRequiredPage));
            Routing.RegisterRoute("SelectCustomerSearchPage", typeof(SelectCustomerSearchPage));
            Routing.RegisterRoute(AppConstants.InstallTypePage, typeof(InstallTypePage));
            Routing.RegisterRoute(AppConstants.SelectCustomerPage, typeof(SelectCustomerPage));
            Routing.RegisterRoute(AppConstants.SearchDevicePage, typeof(SearchDevicePage));
            Routing.RegisterRoute(AppConstants.AddAccountPage, typeof(AddAccountPage));
            Routing.RegisterRoute(AppConstants.SelectDeviceTypePage, typeof(SelectDeviceTypePage));
            Routing.RegisterRoute(AppConstants.ScanSylevexTagPage, typeof(ScanSylevexTagPage));
            Routing.RegisterRoute(AppConstants.ActivateSylevexTagPage, typeof(ActivateSylevexTagPage));
            Routing.RegisterRoute(AppConstants.SelectObjectTypePage, typeof(SelectObjectTypePage));
            Routing.RegisterRoute(AppConstants.SearchLicensePlatePage, typeof(SearchLicensePlatePage));
            Routing.RegisterRoute(AppConstants.ObjectInformationPage, typeof(ObjectInformationPage));
            Routing.RegisterRoute(AppConstants.SelectServicePage, typeof(SelectServicePage));
            Routing.RegisterRoute(AppConstants.InstallationInformationPage, typeof(InstallationInformationPage));
            Routing.RegisterRoute(AppConstants.FinishInstallaitionDevicePage, typeof(FinishInstallaitionDevicePage));
            Routing.RegisterRoute(AppConstants.LanguagePage, typeof(LanguagePage));
            Routing.RegisterRoute(AppConstants.ModulesPage, typeof(ModulesPage));
            Routing.RegisterRoute(AppConstants.ModuleTestPage, typeof(ModuleTestPage));
            Routing.RegisterRoute(AppConstants.DeviceInformationPage, typeof(DeviceInformationPage));
            Routing.RegisterRoute(AppConstants.InstallationPage, typeof(InstallationPage));
            Routing.RegisterRoute(AppConstants.EnvironmentPage, typeof(EnvironmentPage));
            Routing.RegisterRoute(AppConstants.AccountEntryPage, typeof(AccountEntryPage));
            Routing.RegisterRoute(AppConstants.AccounEntryInfoPage, typeof(AccounEntryInfoPage));
            Routing.RegisterRoute(AppConstants.FailInstallationPage, typeof(FailInstallationPage));
            Routing.RegisterRoute(AppConstants.MessageHistoryPage, typeof(MessageHistoryPage));
        }
    }
}
