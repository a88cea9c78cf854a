/*
 * Chooses a button style from application resources: SolidButton when the bound bool is true, and
 * BorderButton when it is false.
 */
using Microsoft.Maui.Controls;
using System;
using System.Globalization;

namespace Galdelin.NewProofing.Converters
{
    public class IsLanguageSelectedToStyleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null, or a value that is not a bool, gives null instead of either style.
            if (value is not bool)
            {
                return null;
            }

            if ((bool)value)
            {
                return Application.Current.Resources["SolidButton"];
            }

            return Application.Current.Resources["BorderButton"];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
