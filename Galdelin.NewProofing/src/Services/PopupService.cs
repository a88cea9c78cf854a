/*
 * Shows Community Toolkit popups on the current application's main page, and throws
 * NullReferenceException when there is no application or main page.
 */
using System;
using System.Threading.Tasks;
using Galdelin.NewProofing.Interface;
using CommunityToolkit.Maui.Views;

namespace Galdelin.NewProofing.Services;

public class PopupService : IPopupService
{
    public void ShowPopup(Popup popup)
    {
        var mainPage = Application.Current?.MainPage
            ?? throw new NullReferenceException();

        mainPage.ShowPopup(popup);
    }

    public async Task<bool> ShowResultPopup(Popup popup)
    {
        var mainPage = Application.Current?.MainPage
            ?? throw new NullReferenceException();

        // Any popup result that is not a boolean, including no result at all, is reported as
        // false.
        if (await mainPage.ShowPopupAsync<Popup>(popup) is bool result)
        {
            return result;
        }

        return false;
    }
}
