/*
 * Starts the app signed out and checks its tabs, the Home tab's page, the back-end address the app
 * uses and the screen log, then waits for the sign-in page.
 */
using Galdelin.NewProofing.Helpers;
using Galdelin.NewProofing.Views;
using Microsoft.Maui.Controls;

namespace Galdelin.NewProofing.Tests;

public class StartTests
{
    [Fact]
    public async Task The_app_starts_on_Home_with_its_tabs_and_the_hosts_back_end()
    {
        await using var phone = await Phone.StartAsync(signedIn: false);

        Assert.Equal(["Home", "Settings"], phone.TabTitles);
        var shell = (Shell)phone.Host.Window.Page!;
        // The tab's page: the sign-in page may already be shown over it.
        Assert.IsType<HomePage>(((IShellContentController)shell.CurrentItem.CurrentItem.CurrentItem).Page);
        // StateHelper.BaseUrl is the back end's first URL plus /installations/v1.
        Assert.Equal(phone.BackendUrl, StateHelper.BaseUrl);
        Assert.Contains("[page] HomePage \"Home\"", phone.Screen);
        await phone.WaitForPage<LoginRequiredPage>();
    }
}
