/*
 * Abstracts page navigation, covering route pushes with optional parameters, modal push and pop,
 * back and pop-to-root, and removing the device info page.
 */
using Microsoft.Maui.Controls;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Galdelin.NewProofing.Services.Navigation;

public interface INavigationService
{
void InitializeAsync();
Task NavigateToAsync(string route, IDictionary<string, object> routeParameters = null);
Task NavigateModalToAsync(Page modalPage);
Task PopModalAsync();
void RemoveDeviceInfoPage();
Task PopAsync();
Task PopToRootAsync();
}
