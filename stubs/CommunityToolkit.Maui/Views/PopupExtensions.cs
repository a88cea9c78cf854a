// Stand-in for the unserved CommunityToolkit.Maui package, written from the app's calls.
namespace CommunityToolkit.Maui.Views;

/// <summary>Shows a <see cref="Popup"/> over a page (PopupService calls these on the main page).</summary>
public static class PopupExtensions
{
    /// <summary>Shows <paramref name="popup"/> over <paramref name="page"/> and returns at once.</summary>
    public static void ShowPopup<TPopup>(this Page page, TPopup popup) where TPopup : Popup
    {
        ArgumentNullException.ThrowIfNull(popup);
        _ = popup.Show(page);
    }

    /// <summary>
    /// Shows <paramref name="popup"/> over <paramref name="page"/>; the task completes with the
    /// result the popup is closed with (null when dismissed). Cancelling
    /// <paramref name="token"/> stops the wait, not the popup.
    /// </summary>
    public static Task<object?> ShowPopupAsync<TPopup>(this Page page, TPopup popup, CancellationToken token = default)
        where TPopup : Popup
    {
        ArgumentNullException.ThrowIfNull(popup);
        token.ThrowIfCancellationRequested();
        var closed = popup.Show(page);
        return token.CanBeCanceled ? closed.WaitAsync(token) : closed;
    }
}
