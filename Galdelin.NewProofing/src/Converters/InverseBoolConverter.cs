/*
 * Negates a bool for bindings that need the opposite flag.
 */
using Microsoft.Maui.Controls;
using System;
using System.Globalization;

namespace Galdelin.NewProofing.Converters
{
    public class InverseBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null or a value that is not a bool throws rather than falling back to a default.
            if (value is not bool)
                throw new InvalidOperationException("The target must be a boolean");

            return !((bool)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // ConvertBack gives null, not the negated value.
            return null;
        }
    }
}
