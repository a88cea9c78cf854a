// Stand-in for the unserved CommunityToolkit.Maui package, written from the app's calls.
namespace CommunityToolkit.Maui.Core;

/// <summary>A short message made by <c>Toast.Make</c> and shown with <see cref="Show"/>.</summary>
public interface IToast
{
    string Text { get; }
    ToastDuration Duration { get; }
    double TextSize { get; }

    /// <summary>Shows the toast.</summary>
    Task Show(CancellationToken token = default);
}
