/*
 * Reduces a collection of error strings to its first entry.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.Maui.Controls;

namespace Galdelin.NewProofing.Converters
{
    public class FirstValidationErrorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null, or any value that is not an ICollection<string>, gives null.
            if (value is not ICollection<string> errors)
                return null;

            // An empty collection also gives null.
            return errors.FirstOrDefault();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
