// Stand-in for the unserved FFImageLoading.Compat.Maui package, written from the app's XAML
// (InstallationPage and SelectDeviceTypePage declare it as the resource "SvgImageSourceConverter").
using System.Globalization;

namespace FFImageLoading.Maui;

/// <summary>
/// Converts an image's name or address to an <see cref="ImageSource"/> for binding: an absolute
/// http(s) address becomes a URI source, any other text a file source; an ImageSource passes
/// through.
/// </summary>
public class ImageSourceConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => value switch
    {
        null => null,
        ImageSource source => source,
        string text when string.IsNullOrWhiteSpace(text) => null,
        string text when Uri.TryCreate(text, UriKind.Absolute, out var uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
            => ImageSource.FromUri(uri),
        string text => ImageSource.FromFile(text),
        Uri uri => ImageSource.FromUri(uri),
        _ => throw new ArgumentException($"{nameof(ImageSourceConverter)} cannot convert {value.GetType().Name}.", nameof(value)),
    };

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        throw new NotSupportedException($"{nameof(ImageSourceConverter)} converts one way only.");
}
