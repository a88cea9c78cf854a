// Stand-in for the unserved CommunityToolkit.Maui package, written from the app's calls.
using CommunityToolkit.Maui.Core;

namespace CommunityToolkit.Maui.Alerts;

/// <summary>
/// A toast message. There is no screen here: <see cref="Show"/> raises <see cref="Shown"/>, so the
/// phone's stand-in host (and tests) can print or record what the user would see.
/// </summary>
public sealed class Toast : IToast
{
    /// <summary>Raised on every <see cref="Show"/> call with the toast that is shown.</summary>
    public static event Action<IToast>? Shown;

    Toast(string text, ToastDuration duration, double textSize)
    {
        Text = text;
        Duration = duration;
        TextSize = textSize;
    }

    public string Text { get; }
    public ToastDuration Duration { get; }
    public double TextSize { get; }

    /// <summary>Makes a toast; it is shown only when <see cref="Show"/> is called.</summary>
    public static IToast Make(string text, ToastDuration duration = ToastDuration.Short, double textSize = 14)
    {
        ArgumentNullException.ThrowIfNull(text);
        if (textSize <= 0)
            throw new ArgumentOutOfRangeException(nameof(textSize), textSize, "The text size must be greater than 0.");
        return new Toast(text, duration, textSize);
    }

    /// <summary>Shows the toast: raises <see cref="Shown"/> and completes.</summary>
    public Task Show(CancellationToken token = default)
    {
        if (token.IsCancellationRequested)
            return Task.FromCanceled(token);

        Shown?.Invoke(this);
        return Task.CompletedTask;
    }

    public override string ToString() => Text;
}
