/*
 * Gives a light green or light red tint for a text status, and transparent for null or empty text.
 * "Z" and "P" in any case map to green and red; after that, text that parses as true gives green
 * and everything else gives red.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System;
using System.Globalization;

namespace Galdelin.NewProofing.Converters
{
    public class LightGreenRedColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (string.IsNullOrEmpty((string)value))
            {
                return Colors.Transparent;
            }

            // The letter checks run before parsing, so they take priority over the boolean test.
            if (value.ToString().Equals("Z", StringComparison.OrdinalIgnoreCase))
            {
                return Color.FromArgb("#EAFFE1");
            }

            if (value.ToString().Equals("P", StringComparison.OrdinalIgnoreCase))
            {
                return Color.FromArgb("#FFEAEB");
            }

            // bool.TryParse ignores case and surrounding whitespace; "false" and unparsable text
            // both fall through to red.
            bool isTrue;
            if (bool.TryParse((string)value, out isTrue))
            {
                if (isTrue)
                {
                    return Color.FromArgb("#EAFFE1");
                }
            }

            return Color.FromArgb("#FFEAEB");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
