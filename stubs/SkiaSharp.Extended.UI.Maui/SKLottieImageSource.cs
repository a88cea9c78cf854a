// Stand-in for the unserved SkiaSharp.Extended.UI.Maui package, written from the app's calls.
namespace SkiaSharp.Extended.UI.Controls;

/// <summary>Where an <see cref="SKLottieView"/> reads its animation from.</summary>
public abstract class SKLottieImageSource : Element
{
    /// <summary>Whether the source names no animation.</summary>
    public abstract bool IsEmpty { get; }
}

/// <summary>An animation read from a file of the app's package (e.g. <c>animation_lnvq03em.json</c>).</summary>
public class SKFileLottieImageSource : SKLottieImageSource
{
    public static readonly BindableProperty FileProperty =
        BindableProperty.Create(nameof(File), typeof(string), typeof(SKFileLottieImageSource));

    public string? File
    {
        get => (string?)GetValue(FileProperty);
        set => SetValue(FileProperty, value);
    }

    public override bool IsEmpty => string.IsNullOrEmpty(File);
}
