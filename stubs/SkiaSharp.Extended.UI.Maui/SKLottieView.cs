// Stand-in for the unserved SkiaSharp.Extended.UI.Maui package, written from the app's calls.
namespace SkiaSharp.Extended.UI.Controls;

/// <summary>
/// A view that plays a Lottie animation from <see cref="Source"/> (the app's busy spinner on the
/// installation and device-type pages), <see cref="RepeatCount"/> more times after the first
/// (-1: until removed). Nothing is drawn on this host; the view takes part in layout and in the
/// visual tree as the app puts it there.
/// </summary>
public class SKLottieView : View
{
    public static readonly BindableProperty SourceProperty =
        BindableProperty.Create(nameof(Source), typeof(SKLottieImageSource), typeof(SKLottieView));

    public static readonly BindableProperty RepeatCountProperty =
        BindableProperty.Create(nameof(RepeatCount), typeof(int), typeof(SKLottieView), 0,
            validateValue: (_, value) => (int)value >= -1);

    public SKLottieImageSource? Source
    {
        get => (SKLottieImageSource?)GetValue(SourceProperty);
        set => SetValue(SourceProperty, value);
    }

    public int RepeatCount
    {
        get => (int)GetValue(RepeatCountProperty);
        set => SetValue(RepeatCountProperty, value);
    }
}
