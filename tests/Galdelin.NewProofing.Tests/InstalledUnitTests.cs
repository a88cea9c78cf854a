/*
 * Tests the actions on the page shown for an already installed unit, found by serial GC9001. These
 * are uninstalling after the popup is confirmed, replacing the unit with a free device, and
 * running a malfunction check. A further test covers the empty result for a serial with no
 * installation. Each action test finds the installation the action started in the stored backend
 * state by its installation type. It also checks the device changes recorded for it.
 */
using CommunityToolkit.Maui.Views;
using Galdelin.Domain.Enums;
using Galdelin.NewProofing.ViewModels;
using Galdelin.NewProofing.Views;
using Galdelin.NewProofing.Views.PopUps;
using Microsoft.Maui.Controls;

namespace Galdelin.NewProofing.Tests;

/// <summary>A unit already installed, found by its serial, and the actions of its device-information page.</summary>
public class InstalledUnitTests
{
    /// <summary>
    /// Installed is the id the uninstall must name as its previous installation. Unit is the device
    /// id of the GC9001 unit the actions work on.
    /// </summary>
    private static readonly Guid Installed = Guid.Parse("1a000000-0000-4000-8000-000000000001");
    private static readonly Guid Unit = Guid.Parse("de000000-0000-4000-8000-000000009001");

    /// <summary>The installation the action started.</summary>
    private static Galdelin.Backend.StoredInstallation Started(Phone phone, EInstallationType type) =>
        phone.Stored.Installations.Values.Single(i => i.Create?.InstallationType == type);

    [Fact]
    public async Task An_installed_unit_is_uninstalled_after_the_popup_is_confirmed()
    {
        await using var phone = await Phone.StartAsync();
        var info = await Walk.ToInstalledUnit(phone, "GC9001");
        Assert.Equal("GC9001", info.SerialNumber);
        await phone.Tap(info.ShowUninstallCommand);
        // The uninstall command must leave an UninstallPopUp as the newest open popup. The test
        // then runs its UninstallButton command, since nothing is drawn to tap.
        var popup = Assert.IsType<UninstallPopUp>(Popup.Current);
        await phone.Tap(popup.FindByName<Controls.ButtonControl>("UninstallButton").Command);
        await Walk.Finish(phone, "Vehicle sold");

        var uninstall = Started(phone, EInstallationType.UNINSTALL);
        // The uninstall must point back to the unit's existing installation and be completed. Its
        // single device change has no new device and carries the comment given at finish, and the
        // unit is no longer listed as installed.
        Assert.Equal((Installed, EInstallationStatus.COMPLETED), (uninstall.Create!.PreviousInstallationId, uninstall.Status));
        var change = Assert.Single(phone.Stored.DeviceChanges);
        Assert.Equal(("uninstall", Unit, null, "Vehicle sold"), (change.Kind, change.OldDeviceId, change.NewDeviceId, change.Comments));
        Assert.False(phone.Stored.InstalledDevices.ContainsKey(Unit));
    }

    [Fact]
    public async Task An_installed_unit_is_replaced_by_a_free_device()
    {
        await using var phone = await Phone.StartAsync();
        var info = await Walk.ToInstalledUnit(phone, "GC9001");
        await phone.Tap(info.ReplaceCommand);
        await Walk.ChooseDeviceType(phone, "Galdelin C");
        await Walk.FindDevice(phone, "GC1001");
        await Walk.FillDevice(phone, "Dashboard");
        await Walk.RunModules(phone);
        await Walk.Finish(phone, "Old unit broken");

        // Exactly one change is recorded, a replace from the old unit to the device found as
        // GC1001. The new device is listed as installed under the same installation that the
        // change names.
        var change = Assert.Single(phone.Stored.DeviceChanges);
        var newUnit = Guid.Parse("de000000-0000-4000-8000-000000001001");
        Assert.Equal(("replace", Unit, (Guid?)newUnit), (change.Kind, change.OldDeviceId, change.NewDeviceId));
        Assert.Equal(EInstallationStatus.COMPLETED, Started(phone, EInstallationType.REPLACEMENT).Status);
        Assert.Equal(change.InstallationId, phone.Stored.InstalledDevices[newUnit]);
    }

    [Fact]
    public async Task A_malfunction_check_reruns_the_last_tests_modules_and_finishes()
    {
        await using var phone = await Phone.StartAsync();
        var info = await Walk.ToInstalledUnit(phone, "GC9001");
        await phone.Tap(info.MalfunctionCommand);
        // No device type or device is chosen here: the check goes straight to the test modules.
        // Finishing completes it for the same unit without recording any device change.
        await Walk.RunModules(phone);
        await Walk.Finish(phone, "Checked the wiring");

        var check = Started(phone, EInstallationType.MALFUNCTION_CHECK);
        Assert.Equal((EInstallationStatus.COMPLETED, "Checked the wiring"), (check.Status, check.Comments));
        Assert.Equal(Unit, check.Create!.DeviceId);
        Assert.Empty(phone.Stored.DeviceChanges);
    }

    [Fact]
    public async Task A_serial_with_no_installation_shows_no_result()
    {
        await using var phone = await Phone.StartAsync();
        // The previous-installation search reuses SearchDevicePage, with a
        // SearchInstallationsViewModel as its binding context.
        var home = await phone.WaitForPage<HomePage>();
        await phone.Tap(((HomeViewModel)home.BindingContext).PreviousInstallationCommand);
        var page = await phone.WaitForPage<SearchDevicePage>();
        var vm = Assert.IsType<SearchInstallationsViewModel>(page.BindingContext);
        await phone.Ui(() => vm.SearchText = "GC0000");
        await phone.Tap(vm.SearchDeviceCommand);

        await phone.Until(() => !vm.HasDevice, "no result");
        // Exactly one label with the text "No result found" must exist, and it must be visible
        // while next stays disabled.
        var label = page.GetVisualTreeDescendants().OfType<Label>().Single(l => l.Text == "No result found");
        Assert.True(label.IsVisible);
        Assert.False(vm.IsNextEnabled);
    }
}
