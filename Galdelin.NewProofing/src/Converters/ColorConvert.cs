/*
 * Colours text red when it contains "False" and green otherwise, including for null or empty text.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System;
using System.Globalization;

namespace Galdelin.NewProofing.Converters
{
    public class ColorConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The direct cast means a non-null value that is not a string throws.
            string strValue = (string)value;
            if (!string.IsNullOrEmpty(strValue))
            {
                // Contains is ordinal and case-sensitive, so "false" or "FALSE" still gives green.
                if (strValue.Contains("False"))
                {
                    return Colors.Red;
                }

                return Colors.Green;
            }

            return Colors.Green;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
