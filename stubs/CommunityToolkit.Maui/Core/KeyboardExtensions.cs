// Stand-in for the unserved CommunityToolkit.Maui package, written from the app's calls.
namespace CommunityToolkit.Maui.Core.Platform;

/// <summary>Soft keyboard control for text inputs (EnvironmentPopUp hides it for its password entry).</summary>
public static class KeyboardExtensions
{
    /// <summary>
    /// Hides the soft keyboard of <paramref name="targetView"/>. There is no soft keyboard on this
    /// host; the keyboard belongs to the focused input, so a focused input is unfocused and true is
    /// returned, otherwise there was nothing to hide and false is returned.
    /// </summary>
    public static Task<bool> HideKeyboardAsync(this ITextInput targetView, CancellationToken token = default)
    {
        ArgumentNullException.ThrowIfNull(targetView);
        token.ThrowIfCancellationRequested();

        if (targetView is VisualElement { IsFocused: true } element)
        {
            element.Unfocus();
            return Task.FromResult(true);
        }

        return Task.FromResult(false);
    }
}
