/*
 * Each wizard step waits for its page, takes the page's view model from its binding context, sets
 * on the UI thread what the user would pick or type, and taps the command that moves on. The steps
 * don't check where they lead. Each starts by waiting for its own page, so they must be called in
 * the wizard's order, and a wrong turn shows up as that wait timing out with the screen log and
 * recent exceptions. Lists that fill after a page appears are polled with Until before anything is
 * picked from them.
 */
using Galdelin.Domain.Responses;
using Galdelin.NewProofing.ViewModels;
using Galdelin.NewProofing.Views;
using Microsoft.Maui.Controls;

namespace Galdelin.NewProofing.Tests;

/// <summary>The installation wizard's steps, each done as the user does it on its page.</summary>
public static class Walk
{
    /// <summary>
    /// From Home's install command to the page where the install type is chosen.
    /// </summary>
    public static async Task ToInstallType(Phone phone)
    {
        var home = await phone.WaitForPage<HomePage>();
        await phone.Tap(((HomeViewModel)home.BindingContext).InstallDeviceCommand);
        await phone.WaitForPage<InstallTypePage>();
    }

    /// <summary>
    /// Takes the direct installation path, types typed into the search box and picks the account
    /// named name from what it finds.
    /// </summary>
    public static async Task ChooseCustomer(Phone phone, string typed, string name)
    {
        var installType = await phone.WaitForPage<InstallTypePage>();
        await phone.Tap(((InstallTypesViewModel)installType.BindingContext).DirectInstallationCommand);
        var customers = await phone.WaitForPage<SelectCustomerSearchPage>();
        var search = customers.FindByName<Entry>("EntrySearch");
        var results = customers.FindByName<CollectionView>("comboSearch");
        await phone.Ui(() => search.Text = typed);
        // Waits until the results list holds at least one account before choosing.
        await phone.Until(() => results.ItemsSource is IEnumerable<BasicInfoResponse> found && found.Any(), "accounts found");
        await phone.Ui(() => results.SelectedItem = ((IEnumerable<BasicInfoResponse>)results.ItemsSource).First(a => a.Name == name));
        await phone.Tap(((SelectCustomerViewModel)customers.BindingContext).ContinueCommand);
    }

    public static async Task ChooseDeviceType(Phone phone, string name)
    {
        var page = await phone.WaitForPage<SelectDeviceTypePage>();
        var vm = (SelectDeviceTypeViewModel)page.BindingContext;
        var list = page.FindByName<ListView>("DeviceList");
        await phone.Until(() => vm.SearchResults?.Count > 0, "device types listed");
        await phone.Ui(() => list.SelectedItem = vm.SearchResults!.First(t => t.Name == name));
        // The command gets the list itself as its parameter.
        await phone.Tap(vm.SelectedProviderChanged, list);
    }

    public static async Task FindDevice(Phone phone, string serial)
    {
        var page = await phone.WaitForPage<SearchDevicePage>();
        var vm = (BaseSearchDeviceViewModel)page.BindingContext;
        await phone.Ui(() => vm.SearchText = serial);
        // SearchDeviceCommand is looked up at run time on the concrete view model, since it is
        // reached through dynamic rather than the base type.
        await phone.Tap(((dynamic)vm).SearchDeviceCommand);
        await phone.Until(() => vm.SearchResults.Count > 0, "device shown");
        await phone.Tap(vm.ContinueCommand);
    }

    /// <summary>Home's previous installation, the installed unit found by its serial, its device information shown.</summary>
    public static async Task<DeviceInformationViewModel> ToInstalledUnit(Phone phone, string serial)
    {
        var home = await phone.WaitForPage<HomePage>();
        await phone.Tap(((HomeViewModel)home.BindingContext).PreviousInstallationCommand);
        await FindDevice(phone, serial);
        var page = await phone.WaitForPage<DeviceInformationPage>();
        return (DeviceInformationViewModel)page.BindingContext;
    }

    public static async Task ChooseObjectType(Phone phone, string name)
    {
        var page = await phone.WaitForPage<SelectObjectTypePage>();
        var vm = (SelectObjectTypeViewModel)page.BindingContext;
        await phone.Until(() => vm.SearchResults?.Count > 0, "object types listed");
        await phone.Ui(() => vm.SelectedObjectType = vm.SearchResults!.First(t => t.Name == name));
        await phone.Tap(vm.ContinueCommand);
    }

    /// <summary>
    /// Enters the plate, searches and goes on once the found vehicle enables the next step.
    /// </summary>
    public static async Task LookUpPlate(Phone phone, string plate)
    {
        var page = await phone.WaitForPage<SearchLicensePlatePage>();
        var vm = (SearchLicensePlateViewModel)page.BindingContext;
        await phone.Ui(() => vm.NewInput = plate);
        await phone.Tap(vm.SearchLicensePlateCommand);
        await phone.Until(() => vm.IsNextEnabled, "vehicle found");
        await phone.Tap(vm.ContinueCommand);
    }

    /// <summary>The object's form, shown with what is known; the empty fields get <paramref name="value"/>.</summary>
    public static async Task<ObjectInformationViewModel> FillObject(Phone phone, string value)
    {
        var page = await phone.WaitForPage<ObjectInformationPage>();
        var vm = (ObjectInformationViewModel)page.BindingContext;
        await phone.Until(() => vm.DynamicEntryList.Count > 0, "object fields shown");
        // Only fields still empty are filled, so values already shown from what is known stay;
        // ToList lets ForEach run over the filtered items.
        await phone.Ui(() => vm.DynamicEntryList.Where(e => string.IsNullOrEmpty(e.Text)).ToList().ForEach(e => e.Text = value));
        return vm;
    }

    public static async Task ChooseService(Phone phone, string name, string value)
    {
        var page = await phone.WaitForPage<SelectServicePage>();
        var vm = (SelectServiceViewModel)page.BindingContext;
        await phone.Until(() => vm.SearchResults?.Count > 0, "services listed");
        await phone.Ui(() => vm.SelectedService = vm.SearchResults!.First(s => s.Name == name));
        // Only the Entry items among the service's fields get value, which is an empty string in
        // the tag test.
        await phone.Ui(() => vm.DynamicEntryList.OfType<Entry>().ToList().ForEach(e => e.Text = value));
        await phone.Tap(vm.ContinueCommand);
    }

    public static async Task FillDevice(Phone phone, string value)
    {
        var page = await phone.WaitForPage<InstallationInformationPage>();
        var vm = (InstallationInformationViewModel)page.BindingContext;
        await phone.Until(() => vm.DynamicEntryList.Count > 0, "device fields shown");
        // Unlike FillObject, every field is overwritten.
        await phone.Ui(() => vm.DynamicEntryList.ForEach(e => e.Text = value));
        await phone.Tap(vm.ContinueCommand);
    }

    /// <summary>The required modules as chosen, then each test step polled until it passes.</summary>
    public static async Task RunModules(Phone phone)
    {
        await StartModules(phone);
        await PassTests(phone);
    }

    /// <summary>The required modules as chosen, their tests started.</summary>
    public static async Task<ModuleTestViewModel> StartModules(Phone phone)
    {
        var modules = await phone.WaitForPage<ModulesPage>();
        var modulesVm = (ModulesViewModel)modules.BindingContext;
        // Nothing is picked here: the step waits for the page to have at least one module
        // selected, then continues.
        await phone.Until(() => modulesVm.SelectedModules?.Count > 0, "required modules chosen");
        await phone.Tap(modulesVm.ContinueCommand);
        return (ModuleTestViewModel)(await phone.WaitForPage<ModuleTestPage>()).BindingContext;
    }

    public static async Task PassTests(Phone phone)
    {
        var tests = await phone.WaitForPage<ModuleTestPage>();
        var vm = (ModuleTestViewModel)tests.BindingContext;
        // One pass per test step: wait up to 60 seconds for it to pass or for the page to change,
        // tap continue only while still on the test page, and pause so the next step or page can
        // appear before checking again.
        while (phone.Page is ModuleTestPage)
        {
            await phone.Until(() => vm.IsNextEnabled || phone.Page is not ModuleTestPage, "module steps passed", 60);
            if (phone.Page is ModuleTestPage) await phone.Tap(vm.ContinueCommand);
            await Task.Delay(200);
        }
    }

    public static async Task Finish(Phone phone, string remarks)
    {
        var page = await phone.WaitForPage<FinishInstallaitionDevicePage>();
        var vm = (FinishInstallationDeviceViewModel)page.BindingContext;
        // Remarks are set only after the page enables its next step, and the walk ends when Home
        // is shown again.
        await phone.Until(() => vm.IsNextEnabled, "finish enabled");
        await phone.Ui(() => vm.Remarks = remarks);
        await phone.Tap(vm.ContinueCommand);
        await phone.WaitForPage<HomePage>();
    }
}
