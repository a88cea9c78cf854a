/*
 * Picks a cell background: a true bool gives gray, and anything else gives the Primary colour from
 * the application's first merged resource dictionary.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System;
using System.Globalization;
using System.Linq;

namespace Galdelin.NewProofing.Converters
{
    public class CellBackgroundColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is bool b && b)
            {
                return Colors.Gray;
            }
            // Only the first merged dictionary is read, and a value there that is not a Color
            // becomes null through the as cast.
            var dict = Application.Current.Resources.MergedDictionaries.FirstOrDefault();
            return dict["Primary"] as Color;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
