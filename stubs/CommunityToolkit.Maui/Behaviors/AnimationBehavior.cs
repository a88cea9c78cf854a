// Stand-in for the unserved CommunityToolkit.Maui package, written from the app's calls.
using CommunityToolkit.Maui.Animations;

namespace CommunityToolkit.Maui.Behaviors;

/// <summary>
/// Plays <see cref="AnimationType"/> on the attached view when the view is tapped (the app fades
/// its "view last messages" label).
/// </summary>
public class AnimationBehavior : BaseBehavior<View>
{
    public static readonly BindableProperty AnimationTypeProperty =
        BindableProperty.Create(nameof(AnimationType), typeof(BaseAnimation), typeof(AnimationBehavior));

    TapGestureRecognizer? tap;

    public BaseAnimation? AnimationType
    {
        get => (BaseAnimation?)GetValue(AnimationTypeProperty);
        set => SetValue(AnimationTypeProperty, value);
    }

    protected override void OnAttachedTo(View bindable)
    {
        base.OnAttachedTo(bindable);
        tap = new TapGestureRecognizer();
        tap.Tapped += OnTapped;
        bindable.GestureRecognizers.Add(tap);
    }

    protected override void OnDetachingFrom(View bindable)
    {
        if (tap is not null)
        {
            tap.Tapped -= OnTapped;
            bindable.GestureRecognizers.Remove(tap);
            tap = null;
        }
        base.OnDetachingFrom(bindable);
    }

    async void OnTapped(object? sender, TappedEventArgs e)
    {
        if (View is { } view && AnimationType is { } animation)
            await animation.Animate(view);
    }
}
