/*
 * Drives two ways of giving an installation its account, both starting from the app's start, and
 * checks what the back end stored for it. The first fills the dealer form with a bad email and
 * sees nothing move or get stored. It then corrects the email and reads the account request saved
 * with the installation. The second searches an account key, first one that finds nothing, then
 * one that is claimed, and checks the claim and the installation's account.
 */
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.ViewModels;
using Galdelin.NewProofing.Views;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

namespace Galdelin.NewProofing.Tests;

public class NewCustomerTests
{
    /// <summary>
    /// The id the test expects back as the account, the white label and the new account's unique id
    /// once "Galdelin Dealer North" is picked.
    /// </summary>
    private static readonly Guid DealerNorth = Guid.Parse("a1000000-0000-4000-8000-000000000011");
    /// <summary>
    /// The account id the back end is expected to link to the key CLAIM-12345.
    /// </summary>
    private static readonly Guid ClaimableFleet = Guid.Parse("a1000000-0000-4000-8000-000000000004");

    [Fact]
    public async Task A_dealer_enters_a_new_end_customer_under_a_white_label_and_a_bad_email_is_refused()
    {
        await using var phone = await Phone.StartAsync();
        await Walk.ToInstallType(phone);
        await phone.Tap(((InstallTypesViewModel)phone.Page!.BindingContext).DealerInstallationCommand);
        var page = await phone.WaitForPage<AddAccountPage>();
        var vm = (AddAccountViewModel)page.BindingContext;
        var whiteLabels = page.GetVisualTreeDescendants().OfType<Picker>().Single(p => p.Title == "Select white label");
        // Waits for the picker to be shown with its three white labels, so the selection below has
        // items to pick from.
        await phone.Until(() => whiteLabels.IsVisible && whiteLabels.ItemsSource?.Count == 3, "white labels shown");
        await phone.Ui(() =>
        {
            vm.FirstName.Value = "Jan de Vries";
            // There is no '@', so the email check must fail.
            vm.Email.Item1.Value = "jan.devries.example";
            vm.SelectedCountryCode = vm.CountryCodeList.First(c => c.AccountName == "+32");
            vm.PhoneNumber.Value = "0412345678";
            whiteLabels.SelectedItem = vm.WhiteLabelList.First(w => w.AccountName == "Galdelin Dealer North");
        });

        var installations = phone.Stored.Installations.Count;
        await phone.Tap(vm.ContinueCommand);
        // Gives time for any navigation or save the tap might start, before checking that none
        // happened.
        await Task.Delay(1000);
        Assert.IsType<AddAccountPage>(phone.Page);
        Assert.False(vm.Email.IsValid);
        Assert.Equal(installations, phone.Stored.Installations.Count);

        await phone.Ui(() => vm.Email.Item1.Value = "jan@devries.example");
        await phone.Tap(vm.ContinueCommand);
        await phone.WaitForPage<SelectDeviceTypePage>();

        var stored = phone.Stored.Installations[StateHelper.InstallationId];
        Assert.Equal(DealerNorth, stored.AccountId);
        Assert.Equal("AddAccountPage", stored.Update!.CurrentStep);
        Assert.Equal(DealerNorth, stored.Update.WhiteLabelId);
        var account = stored.Update.CreateAccountRequest!;
        // The phone is stored with the country code and the number without its leading zero: +32
        // and 0412345678 give +32412345678.
        Assert.Equal((DealerNorth, "Jan de Vries", "jan@devries.example", "+32412345678"), (account.UniqueId, account.Name, account.Email, account.Phone));
    }

    /// <summary>Nothing in the app opens AccountEntryPage, so the test goes to its registered route.</summary>
    [Fact]
    public async Task An_account_claimed_by_its_key_is_shown_and_gets_the_installation()
    {
        await using var phone = await Phone.StartAsync();
        await phone.WaitForPage<HomePage>();
        // Shell navigation has to run on the UI thread, so it goes through Ui.
        await phone.Ui(() => Shell.Current.GoToAsync(AppConstants.AccountEntryPage));
        var page = await phone.WaitForPage<AccountEntryPage>();
        var entry = (AccountEntryViewModel)page.BindingContext;
        await phone.Ui(() => entry.NewInput = "NOPE-0000");
        await phone.Tap(entry.SearchAccountCommand);
        var noResult = page.GetVisualTreeDescendants().OfType<Label>().Single(label => label.Text == "No result found");
        await phone.Until(() => noResult.IsVisible, "no result shown");
        Assert.IsType<AccountEntryPage>(phone.Page);
        // A key that finds nothing stores no claim.
        Assert.Empty(phone.Stored.Claims);

        await phone.Ui(() => entry.NewInput = "CLAIM-12345");
        await phone.Tap(entry.SearchAccountCommand);

        var info = (AccountEntryInfoViewModel)(await phone.WaitForPage<AccounEntryInfoPage>()).BindingContext;
        Assert.Equal("Claimable Fleet BV", info.ClaimAccountResponse.Name);
        await phone.Tap(info.ContinueCommand);
        await phone.WaitForPage<SelectDeviceTypePage>();

        Assert.Equal(("CLAIM-12345", ClaimableFleet), phone.Stored.Claims.Select(c => (c.Key, c.AccountId)).Single());
        var stored = phone.Stored.Installations[StateHelper.InstallationId];
        Assert.Equal(ClaimableFleet, stored.AccountId);
        Assert.Equal("AccountEntryPage", stored.Update!.CurrentStep);
    }
}
