/*
 * Drives the direct-installation flow end to end on a Phone test host. Walk helpers step through
 * the pages, and the stored backend state is checked afterwards. The tests cover a completed
 * installation, a required object field left empty, the object form's errors after going back to
 * it, a second device search that finds nothing, and a passed test module not being run again.
 * Each test starts its own phone with await using, so the phone is disposed when the test ends.
 */
using Galdelin.Domain.Enums;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.ViewModels;
using Galdelin.NewProofing.Views;
using Microsoft.Maui.Controls;

namespace Galdelin.NewProofing.Tests;

public class DirectInstallationTests
{
    /// <summary>
    /// The key of the license plate field, as a string, so it can index the maps that Info returns.
    /// </summary>
    private static readonly string LicensePlateField = Galdelin.Domain.Constants.Objects.InternalFields.LicensePlateField.ToString();

    /// <summary>
    /// Turns a stored information block into a map from field key to value for the assertions.
    /// </summary>
    private static Dictionary<string, string?> Info(object? field) => Galdelin.Backend.BackendState.Info(field);

    /// <summary>
    /// Shared start of most tests. It walks from the install-type choice through customer, device
    /// type, serial GC1002 and object type to the plate lookup, leaving the phone on the object
    /// form.
    /// </summary>
    private static async Task ToObjectForm(Phone phone)
    {
        await Walk.ToInstallType(phone);
        await Walk.ChooseCustomer(phone, "Ac", "Acme Transport");
        await Walk.ChooseDeviceType(phone, "Galdelin C");
        await Walk.FindDevice(phone, "GC1002");
        await Walk.ChooseObjectType(phone, "Passenger car");
        await Walk.LookUpPlate(phone, "xy-987-z");
    }

    [Fact]
    public async Task A_device_found_by_its_serial_is_installed_for_a_chosen_customer()
    {
        await using var phone = await Phone.StartAsync();
        await ToObjectForm(phone);
        var objectForm = await Walk.FillObject(phone, "2021");
        Assert.Contains(objectForm.DynamicEntryList, entry => entry.Text == "Toyota");
        await phone.Tap(objectForm.ContinueCommand);
        await Walk.ChooseService(phone, "Track & Trace", "J. Jansen");
        await Walk.FillDevice(phone, "Dashboard");
        await Walk.RunModules(phone);
        await Walk.Finish(phone, "Mounted behind the dashboard");

        // After finishing, the current installation id is expected to be reset to empty, while the
        // backend keeps the completed installation, found by its device id.
        Assert.Equal(Guid.Empty, StateHelper.InstallationId);
        var stored = phone.Stored.Installations.Values.Single(i => i.Update?.DeviceId == Guid.Parse("de000000-0000-4000-8000-000000001002"));
        Assert.Equal(Guid.Parse("a1000000-0000-4000-8000-000000000001"), stored.AccountId);
        Assert.Equal(EInstallationStatus.COMPLETED, stored.Status);
        Assert.Equal("Mounted behind the dashboard", stored.Comments);
        // The plate was typed as "xy-987-z" and must be stored upper-cased.
        Assert.Equal("XY-987-Z", Info(stored.Update!.ObjectInformation)[LicensePlateField]);
        Assert.Equal("J. Jansen", Info(stored.Update.ServiceInformation)["f2000000-0000-4000-8000-000000000001"]);
        // FillDevice was given "Dashboard", and every stored installation field value must be that
        // text.
        Assert.All(Info(stored.Update.InstallationInformation).Values, value => Assert.Equal("Dashboard", value));
    }

    [Fact]
    public async Task A_required_object_field_left_empty_keeps_the_form_open()
    {
        await using var phone = await Phone.StartAsync();
        await ToObjectForm(phone);
        var objectForm = await Walk.FillObject(phone, "2021");
        await phone.Ui(() => objectForm.DynamicEntryList[0].Text = "");

        await phone.Tap(objectForm.ContinueCommand);
        // The fixed one-second wait gives a continue that wrongly navigates time to do so before
        // the page is checked.
        await Task.Delay(1000);

        Assert.IsType<ObjectInformationPage>(phone.Page);
        Assert.Contains(objectForm.DynamicErrorLabelList, label => label.IsVisible);
        // The installation exists, but its object information stays null, so nothing from the
        // rejected form was saved.
        Assert.Null(phone.Stored.Installations.Values.Single(i => i.Update?.DeviceId == Guid.Parse("de000000-0000-4000-8000-000000001002")).Update!.ObjectInformation);
    }

    [Fact]
    public async Task The_object_form_shown_again_after_going_back_shows_its_errors()
    {
        await using var phone = await Phone.StartAsync();
        await ToObjectForm(phone);
        var objectForm = await Walk.FillObject(phone, "2021");
        var page = phone.Page!;
        await phone.Tap(objectForm.ContinueCommand);
        var service = await phone.WaitForPage<SelectServicePage>();
        await phone.Tap(((SelectServiceViewModel)service.BindingContext).NavigateBackCommand);
        await phone.Until(() => phone.Page == page, "object form shown again");
        await phone.Ui(() => objectForm.DynamicEntryList[0].Text = "");

        await phone.Tap(objectForm.ContinueCommand);
        await Task.Delay(1000);

        // A visible label is not enough: it must also be a descendant of the page's
        // EntriesStackLayout. An error label that is detached from what the page shows fails the
        // test.
        var shown = page.FindByName<VerticalStackLayout>("EntriesStackLayout").GetVisualTreeDescendants();
        Assert.Contains(objectForm.DynamicErrorLabelList, label => label.IsVisible && shown.Contains(label));
    }

    [Fact]
    public async Task A_second_search_that_finds_nothing_leaves_no_device_to_continue_with()
    {
        await using var phone = await Phone.StartAsync();
        await Walk.ToInstallType(phone);
        await Walk.ChooseCustomer(phone, "Ac", "Acme Transport");
        await Walk.ChooseDeviceType(phone, "Galdelin C");
        var vm = (SearchDeviceViewModel)(await phone.WaitForPage<SearchDevicePage>()).BindingContext;
        foreach (var serial in new[] { "GC1002", "GC0000" })
        {
            await phone.Ui(() => vm.SearchText = serial);
            await phone.Tap(vm.SearchDeviceCommand);
            // Each search waits until HasDevice matches the serial (true for GC1002, false for
            // GC0000) and the view model is no longer busy.
            await phone.Until(() => vm.HasDevice == (serial == "GC1002") && !vm.IsBusy, "search done");
        }

        // After the empty second search, continue is disabled, the results are empty and the saved
        // device id is cleared, so the first hit does not linger.
        Assert.False(vm.ContinueCommand.CanExecute(null));
        Assert.Empty(vm.SearchResults);
        Assert.Null(StateHelper.SaveInstallation.DeviceId);
    }

    [Fact]
    public async Task A_passed_module_is_not_tested_again()
    {
        await using var phone = await Phone.StartAsync();
        await ToObjectForm(phone);
        await phone.Tap((await Walk.FillObject(phone, "2021")).ContinueCommand);
        await Walk.ChooseService(phone, "Track & Trace", "J. Jansen");
        await Walk.FillDevice(phone, "Dashboard");
        var tests = await Walk.StartModules(phone);
        await phone.Until(() => tests.IsNextEnabled, "first module passed", 60);

        // Sums the run counters of every stored test while holding the store's Sync lock, so the
        // counters are not read while they are being changed.
        int Runs() { lock (phone.Stored.Sync) return phone.Stored.Tests.Values.Sum(t => t.Runs.Values.Sum()); }
        var runs = Runs();
        // The total staying unchanged for seven seconds after the first pass shows the passed
        // module was not started again.
        await Task.Delay(7000);
        Assert.Equal(runs, Runs());
    }
}
