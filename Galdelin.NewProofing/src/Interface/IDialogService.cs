/*
 * Asynchronous dialog contract: confirmations and snackbars return a bool, action sheets return a
 * string, toasts take a duration, and snackbars take an action callback.
 */
namespace Galdelin.NewProofing.Interface;

public interface IDialogService
{
    Task<bool> ShowConfirmationAsync(string title, string message);

    Task ShowSuccessAsync(string title, string message);

    Task ShowAlertAsync(string title, string message, string accept, string cancel);

    Task<string> ShowActionsAsync(string title, string message, string destruction, params string[] buttons);

    Task ToastAsync(string message, int duration);

    Task<bool> SnackBarAsync(string message, string actionText, Func<Task> action);
}
