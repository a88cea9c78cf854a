// Stand-in for the unserved CommunityToolkit.Maui package, written from the app's calls.
namespace CommunityToolkit.Maui.Animations;

/// <summary>Fades a view to <see cref="Opacity"/> and back to the opacity it had.</summary>
public class FadeAnimation : BaseAnimation
{
    public static readonly BindableProperty OpacityProperty =
        BindableProperty.Create(nameof(Opacity), typeof(double), typeof(FadeAnimation), 0.3);

    public double Opacity
    {
        get => (double)GetValue(OpacityProperty);
        set => SetValue(OpacityProperty, value);
    }

    public override async Task Animate(VisualElement view, CancellationToken token = default)
    {
        ArgumentNullException.ThrowIfNull(view);
        token.ThrowIfCancellationRequested();

        // MAUI animates through the view's handler; a view without one (nothing on screen, as on
        // this host) has no frames to show, and the fade ends where it began.
        if (view.Handler is null)
            return;

        var original = view.Opacity;
        await view.FadeToAsync(Opacity, Length / 2, Easing);
        await view.FadeToAsync(original, Length / 2, Easing);
    }
}
