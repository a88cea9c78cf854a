// Stand-in for the unserved CommunityToolkit.Maui package, written from the app's calls.
namespace CommunityToolkit.Maui.Animations;

/// <summary>An animation that <c>AnimationBehavior</c> plays on a view.</summary>
public abstract class BaseAnimation : BindableObject
{
    public static readonly BindableProperty LengthProperty =
        BindableProperty.Create(nameof(Length), typeof(uint), typeof(BaseAnimation), 250u);

    public static readonly BindableProperty EasingProperty =
        BindableProperty.Create(nameof(Easing), typeof(Easing), typeof(BaseAnimation), Easing.Linear);

    /// <summary>The animation's length in milliseconds.</summary>
    public uint Length
    {
        get => (uint)GetValue(LengthProperty);
        set => SetValue(LengthProperty, value);
    }

    public Easing Easing
    {
        get => (Easing)GetValue(EasingProperty);
        set => SetValue(EasingProperty, value);
    }

    /// <summary>Plays the animation on <paramref name="view"/>.</summary>
    public abstract Task Animate(VisualElement view, CancellationToken token = default);
}
