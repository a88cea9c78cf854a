/*
 * Returns a colour, not a bool: the Primary resource when the bound string equals the saved
 * language. Otherwise it gives transparent for the parameter "Inner", or the Gray300 resource for
 * any other string parameter.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System;
using System.Globalization;

namespace Galdelin.NewProofing.Converters
{
    public class ValueMatchingToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not string)
                throw new InvalidOperationException("The target must be a string");
            if (parameter is not string)
                throw new InvalidOperationException("The parameter must be a String");

            // Language is read from preferences on every call, defaulting to the current culture's
            // two-letter code such as "en".
            var language = Microsoft.Maui.Storage.Preferences.Get("Language", CultureInfo.CurrentCulture.TwoLetterISOLanguageName);

            Color color = (string)parameter == "Inner" ? Colors.Transparent : (Color)Application.Current.Resources["Gray300"];

            // The comparison is exact and case-sensitive.
            if ((string)value != language)
            {
                return color;
            }

            return (Color)Application.Current.Resources["Primary"];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
