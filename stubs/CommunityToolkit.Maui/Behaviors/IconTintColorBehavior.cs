// Stand-in for the unserved CommunityToolkit.Maui package, written from the app's calls.
namespace CommunityToolkit.Maui.Behaviors;

/// <summary>
/// Tints the icon of the attached image or image button with <see cref="TintColor"/>. Tinting is
/// done by the platform's image view; this host draws no pixels, so the colour is only kept.
/// </summary>
public class IconTintColorBehavior : BaseBehavior<View>
{
    public static readonly BindableProperty TintColorProperty =
        BindableProperty.Create(nameof(TintColor), typeof(Color), typeof(IconTintColorBehavior));

    public Color? TintColor
    {
        get => (Color?)GetValue(TintColorProperty);
        set => SetValue(TintColorProperty, value);
    }
}
