// Stand-in for the unserved CommunityToolkit.Maui package, written from the app's calls.
namespace CommunityToolkit.Maui.Behaviors;

/// <summary>
/// Sets the phone's status bar colour while the attached page is shown (HomePage sets White). This
/// host has no status bar, so the colour is only kept.
/// </summary>
public class StatusBarBehavior : BaseBehavior<Page>
{
    public static readonly BindableProperty StatusBarColorProperty =
        BindableProperty.Create(nameof(StatusBarColor), typeof(Color), typeof(StatusBarBehavior), Colors.Transparent);

    public Color StatusBarColor
    {
        get => (Color)GetValue(StatusBarColorProperty);
        set => SetValue(StatusBarColorProperty, value);
    }
}
