// Stand-in for the unserved CommunityToolkit.Maui package, written from the app's calls.
using System.Globalization;

namespace CommunityToolkit.Maui.Converters;

/// <summary>Converts a bool to its negation, both ways.</summary>
public class InvertedBoolConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture) => Invert(value);

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) => Invert(value);

    static object Invert(object? value) => value switch
    {
        bool b => !b,
        // No value yet (a binding whose source is not there): the target keeps its default.
        null => BindableProperty.UnsetValue,
        _ => throw new ArgumentException($"{nameof(InvertedBoolConverter)} expects a bool, not {value.GetType().Name}.", nameof(value)),
    };
}
