/*
 * Wraps .NET MAUI Shell navigation so callers can push routes, show and close modal pages, go
 * back, return to the root page, or drop a DeviceInformationPage from the stack. Every call acts
 * on Shell.Current, so a Shell must already be the active application shell. Route navigation and
 * modal pushes and pops first send an info-level message to Sentry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Galdelin.NewProofing.Services.Customer;
using Galdelin.NewProofing.Views;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Controls;
using Sentry;

namespace Galdelin.NewProofing.Services.Navigation
{
    public class NavigationService : INavigationService
    {
        public ILogger<NavigationService> logger;

        readonly IApiService _apiService;

        public NavigationService(ILogger<NavigationService> logger, IApiService apiService)
        {
            this.logger = logger;
            _apiService = apiService;
        }

        public void InitializeAsync()
        {
        }

        public Task NavigateToAsync(string route, IDictionary<string, object> routeParameters = null)
        {
            SentrySdk.CaptureMessage("Loading Page: " + route, SentryLevel.Info);

            // The ".." back route is wrapped explicitly, while any other string converts to a
            // ShellNavigationState implicitly.
            ShellNavigationState navigationState = route == ".." ? new ShellNavigationState(route) : route;

            // A null dictionary uses the overload without parameters, so callers can simply omit
            // routeParameters.
            if (routeParameters == null)
                return Shell.Current.GoToAsync(navigationState);

            return Shell.Current.GoToAsync(navigationState, routeParameters);
        }

        public async Task NavigateModalToAsync(Page modalPage)
        {
            SentrySdk.CaptureMessage("Loading Modal Page: " + modalPage.ToString(), SentryLevel.Info);
            await Shell.Current.Navigation.PushModalAsync(modalPage, true);
        }


        public async Task PopModalAsync()
        {
            SentrySdk.CaptureMessage("Popping Modal Page", SentryLevel.Info);
            await Shell.Current.Navigation.PopModalAsync();
        }

        public void RemoveDeviceInfoPage()
        {
            // LastOrDefault picks the topmost instance if several are stacked; when none is found,
            // nothing is removed.
            var deviceInfoPage = Shell.Current.Navigation.NavigationStack.LastOrDefault(x => x is DeviceInformationPage);
            if (deviceInfoPage != null)
            {
                Shell.Current.Navigation.RemovePage(deviceInfoPage);
            }
        }

        public Task PopAsync()
        {
            // This sends Shell the relative ".." route, so it goes back one page without logging
            // to Sentry.
            return Shell.Current.GoToAsync("..");
        }

        public Task PopToRootAsync()
        {
            return Shell.Current.Navigation.PopToRootAsync();
        }
    }
}
