// Stand-in for the unserved CommunityToolkit.Maui package, written from the app's calls.
namespace CommunityToolkit.Maui.Views;

/// <summary>
/// A popup: a content element shown over a page (<see cref="PopupExtensions.ShowPopup"/>,
/// <see cref="PopupExtensions.ShowPopupAsync"/>) until it is closed with a result. The app's
/// popups (EnvironmentPopUp, SuccessPopUp, UninstallPopUp) derive from it in XAML as
/// <c>toolkit:Popup</c> with <c>x:Class</c>.
/// <para>
/// There is no screen here, so the open popups are kept in <see cref="OpenPopups"/> and announced
/// through <see cref="Opened"/> and <see cref="Closed"/>: the phone's stand-in host and tests find
/// an open popup there, read or tap its content, and close it.
/// </para>
/// </summary>
public class Popup : ContentView
{
    static readonly object Gate = new();
    static readonly List<Popup> Open = new();

    /// <summary>Raised when a popup has been shown over a page.</summary>
    public static event Action<Popup>? Opened;

    /// <summary>Raised when a popup has been closed, with the result it was closed with.</summary>
    public static event Action<Popup, object?>? Closed;

    /// <summary>The popups now open, oldest first.</summary>
    public static IReadOnlyList<Popup> OpenPopups
    {
        get { lock (Gate) return Open.ToArray(); }
    }

    /// <summary>The most recently opened popup that is still open, or null.</summary>
    public static Popup? Current
    {
        get { lock (Gate) return Open.Count == 0 ? null : Open[^1]; }
    }

    /// <summary>The popup window's colour (the app sets Transparent).</summary>
    public static readonly BindableProperty ColorProperty =
        BindableProperty.Create(nameof(Color), typeof(Color), typeof(Popup), Colors.White);

    /// <summary>Whether a tap outside the popup closes it (with a null result).</summary>
    public static readonly BindableProperty CanBeDismissedByTappingOutsideOfPopupProperty =
        BindableProperty.Create(nameof(CanBeDismissedByTappingOutsideOfPopup), typeof(bool), typeof(Popup), true);

    TaskCompletionSource<object?>? result;

    public Color Color
    {
        get => (Color)GetValue(ColorProperty);
        set => SetValue(ColorProperty, value);
    }

    public bool CanBeDismissedByTappingOutsideOfPopup
    {
        get => (bool)GetValue(CanBeDismissedByTappingOutsideOfPopupProperty);
        set => SetValue(CanBeDismissedByTappingOutsideOfPopupProperty, value);
    }

    /// <summary>Whether the popup is shown now.</summary>
    public bool IsOpen => result is not null;

    /// <summary>The page the popup is shown over while it is open.</summary>
    public Page? Page { get; private set; }

    /// <summary>
    /// Closes the popup and hands <paramref name="result"/> to whoever awaits
    /// <see cref="PopupExtensions.ShowPopupAsync"/>. Closing a popup that is not open does nothing.
    /// </summary>
    public void Close(object? result = null)
    {
        TaskCompletionSource<object?>? pending;
        lock (Gate)
        {
            pending = this.result;
            if (pending is null)
                return;
            this.result = null;
            Open.Remove(this);
        }

        Page = null;
        Parent = null;
        Closed?.Invoke(this, result);
        pending.TrySetResult(result);
    }

    /// <summary>Closes the popup as <see cref="Close"/> does.</summary>
    public Task CloseAsync(object? result = null, CancellationToken token = default)
    {
        if (token.IsCancellationRequested)
            return Task.FromCanceled(token);

        Close(result);
        return Task.CompletedTask;
    }

    /// <summary>
    /// What a tap outside the popup does: closes it with a null result when
    /// <see cref="CanBeDismissedByTappingOutsideOfPopup"/> allows it. Returns whether it closed.
    /// </summary>
    public bool TapOutside()
    {
        if (!IsOpen || !CanBeDismissedByTappingOutsideOfPopup)
            return false;
        Close(null);
        return true;
    }

    internal Task<object?> Show(Page page)
    {
        ArgumentNullException.ThrowIfNull(page);
        var pending = new TaskCompletionSource<object?>(TaskCreationOptions.RunContinuationsAsynchronously);
        lock (Gate)
        {
            if (result is not null)
                throw new InvalidOperationException("The popup is already open.");
            result = pending;
            Open.Add(this);
        }

        // Shown over the page: a popup whose BindingContext is not set inherits the page's, and
        // its resource lookups go through the page.
        Page = page;
        Parent = page;
        Opened?.Invoke(this);
        return pending.Task;
    }
}
