/*
 * Implements the dialog interface by forwarding each call to the current application's main page,
 * so dialogs appear over that page. The toast and snackbar members are not implemented and throw
 * NotSupportedException when called.
 */
using System;
using System.Threading.Tasks;
using Galdelin.NewProofing.Interface;

namespace Galdelin.NewProofing.Services;

class DialogService : IDialogService
{
    public Task<bool> ShowConfirmationAsync(string title, string message)
    {
        // The task completes with true when the user taps Yes and false when the user taps No.
        return App.Current.MainPage.DisplayAlert(title, message, "Yes", "No");
    }

    public Task ShowSuccessAsync(string title, string message)
    {
        return App.Current.MainPage.DisplayAlert(title, message, "OK");
    }

    public Task ShowAlertAsync(string title, string message, string accept, string cancel)
    {
        return App.Current.MainPage.DisplayAlert(title, message, accept, cancel);
    }

    public Task<string> ShowActionsAsync(string title, string message, string destruction, params string[] buttons)
    {
        return App.Current.MainPage.DisplayActionSheet(title, "Close", destruction, buttons);
    }

    public Task ToastAsync(string message, int duration)
    {
        throw new NotSupportedException();
    }

    public Task<bool> SnackBarAsync(string message, string actionText, Func<Task> action)
    {
        throw new NotSupportedException();
    }
}
