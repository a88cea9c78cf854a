/*
 * Colours text dark green only when it parses as true; null, empty, false or unparsable text gives
 * dark red.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System;
using System.Globalization;

namespace Galdelin.NewProofing.Converters
{
    public class GreenRedColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast to string throws for a value that is not a string.
            if (string.IsNullOrEmpty((string)value))
            {
                return Colors.DarkRed;
            }

            bool isTrue;
            // bool.TryParse ignores case and surrounding whitespace, so " TRUE " also gives green.
            if (bool.TryParse((string)value, out isTrue))
            {
                if (isTrue)
                {
                    return Colors.DarkGreen;
                }
            }

            return Colors.DarkRed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
