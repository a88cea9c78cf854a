/*
 * Drives the app like a user through a Phone to the message history of the installed unit GC9001.
 * It checks what the history lists, what its commands send to the back end, how a refused command
 * is shown, that overlapping authorized requests keep their own tokens, and that coming back from
 * the history does not add the details twice. Each test starts its own Phone, with its own back
 * end and app, and disposes it at the end. ToHistory is the shared path in and returns the view
 * model only after at least one message is listed.
 */
using Galdelin.Backend;
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Models;
using Galdelin.NewProofing.Services.RequestProvider;
using Galdelin.NewProofing.ViewModels;
using Galdelin.NewProofing.Views;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Maui.Controls;

namespace Galdelin.NewProofing.Tests;

public class MessageHistoryTests
{
    /// <summary>
    /// The back end's device behind GC9001. Stored commands are filtered by it, and its online flag
    /// is cleared to make a command fail.
    /// </summary>
    private const string Device = "de000000-0000-4000-8000-000000009001";

    /// <summary>Home → previous installation → the installed unit → its last messages.</summary>
    private static async Task<MessageHistoryViewModel> ToHistory(Phone phone)
    {
        var open = (await Walk.ToInstalledUnit(phone, "GC9001")).MessageHistoryCommand;
        // Running the command only when CanExecute allows it matches a tap on an enabled button,
        // and it runs on the UI thread.
        await phone.Ui(() => { if (open.CanExecute(null)) open.Execute(null); });
        var history = await phone.WaitForPage<MessageHistoryPage>();
        var vm = (MessageHistoryViewModel)history.BindingContext;
        // The list fills after the page appears, so waiting here keeps callers from reading an
        // empty list.
        await phone.Until(() => vm.HistoryItems.Count > 0, "messages listed");
        return vm;
    }

    [Fact]
    public async Task The_last_messages_of_an_installed_device_are_listed_and_its_commands_reach_the_back_end()
    {
        await using var phone = await Phone.StartAsync();
        var vm = await ToHistory(phone);

        // Single expects exactly one CollectionView on the page and throws if there are none or
        // several.
        var list = phone.Page!.GetVisualTreeDescendants().OfType<CollectionView>().Single();
        var row = ((IEnumerable<DeviceIndicatorsModel>)list.ItemsSource).First();
        // The row template is built by hand and bound to the first row, so its labels can be read
        // without drawing anything.
        var shown = (View)list.ItemTemplate.CreateContent();
        shown.BindingContext = row;
        // The first label is skipped; the rest hold the row's values in template order, as text.
        Assert.Equal(["4.10", "12.60", "9", "True", "False", "P", "False", "DRV-0042", "True"],
            shown.GetVisualTreeDescendants().OfType<Label>().Skip(1).Select(label => label.Text));

        foreach (var command in new[] { vm.DisableImmobilizerCommand, vm.ResetGPSCommand, vm.ResetDeviceCommand })
        {
            // DeviceCommand opens the options, the chosen command closes them, and the wait lets
            // the call finish before the next loop turn.
            await phone.Tap(vm.DeviceCommand);
            Assert.True(vm.HasShowOptions);
            await phone.Tap(command);
            await phone.Until(() => !vm.HasShowOptions && !vm.IsBusy && vm.SuccessVisibility, "command sent");
        }
        // Order matters: the three paths must follow the loop's sending order.
        Assert.Equal(["immobilizer/disable", "gps/reset", "reset"],
            phone.Stored.Commands.Where(c => c.DeviceId == Device).Select(c => c.Command));

        // A new first item that differs from the earlier row shows the list was loaded again
        // without any tap.
        await phone.Until(() => vm.HistoryItems.FirstOrDefault() is { } now && now != row, "messages refreshed by the timer");
    }

    [Fact]
    public async Task A_command_the_back_end_refuses_shows_its_failure()
    {
        await using var phone = await Phone.StartAsync();
        var vm = await ToHistory(phone);
        // The back end's lock is held while the device is marked offline, so the command is
        // refused with Conflict, as the toast below shows.
        lock (phone.Stored.Sync) phone.Stored.Device(Guid.Parse(Device))!.IsOnLine = false;

        await phone.Tap(vm.DeviceCommand);
        await phone.Tap(vm.ResetGPSCommand);

        await phone.Until(() => vm.FailureVisibility && !vm.IsBusy, "command failed");
        Assert.Equal("Resetting GPS failed.", vm.FailureText);
        Assert.Contains("[toast] Web API Response Code: Conflict", phone.Screen);
        // A refused command leaves nothing stored.
        Assert.Empty(phone.Stored.Commands);
    }

    /// <summary>
    /// The timer's poll and a command can overlap: two calls, each with its own token. The first
    /// call's first attempt is cut off, so it is sent again 3 s later, after the second call.
    /// </summary>
    [Fact]
    public async Task Overlapping_calls_each_carry_their_own_token()
    {
        var cutOff = new TaskCompletionSource();
        var backend = BackendApp.Create(["--urls", "http://127.0.0.1:0"]);
        backend.MapGet("/whoami", (HttpContext http) =>
        {
            var sent = http.Request.Headers.Authorization.ToString();
            // TrySetResult succeeds only once, so only the first request carrying "first" is
            // aborted and its retry is answered.
            if (sent == "Bearer first" && cutOff.TrySetResult()) http.Abort();
            return Results.Json(sent);
        });
        await backend.StartAsync();
        await using var phone = await Phone.StartAsync(backend: backend);
        var requests = ServiceHelper.GetService<IRequestProvider>();
        var url = backend.Urls.First() + "/whoami";

        // This call is not awaited yet, so the second call is sent while the first waits for its
        // retry.
        var first = requests.GetAsync<string>(url, "first");
        await cutOff.Task;
        // Each answer echoes the header of its own call, so a token shared between the calls would
        // show up here.
        Assert.Equal("Bearer second", await requests.GetAsync<string>(url, "second"));
        Assert.Equal("Bearer first", await first);
    }

    [Fact]
    public async Task Coming_back_from_the_history_shows_the_unit_s_details_once()
    {
        await using var phone = await Phone.StartAsync();
        var info = await Walk.ToInstalledUnit(phone, "GC9001");
        await phone.Until(() => info.DeviceMetadata.Count > 0, "details shown");
        // The detail count and the page are taken once the details are shown, to compare after the
        // round trip.
        var (rows, page) = (info.DeviceMetadata.Count, phone.Page);
        await phone.Tap(info.MessageHistoryCommand);
        var history = (MessageHistoryViewModel)(await phone.WaitForPage<MessageHistoryPage>()).BindingContext;

        await phone.Tap(history.NavigateBackCommand);
        await phone.Until(() => phone.Page == page, "device information shown again");
        // The pause gives any late reload time to run, so doubled details would show in the count.
        await Task.Delay(500);

        Assert.Equal(rows, info.DeviceMetadata.Count);
    }
}
