/*
 * Maps a bound value's text to a Xamarin.Forms Color for one-way bindings. "Gray", "Red" and
 * "Green" select that colour, and null or any other text falls back to gray.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Renlaria.Standard
{
    public class StringToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                // Matching is exact and case-sensitive, so "red" gives gray.
                switch (value.ToString())
                {
                    case "Gray":
                        return Color.Gray;
                    case "Red":
                        return Color.Red;
                    case "Green":
                        return Color.Green;
                }
            }

            return Color.Gray;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // Only one-way conversion is supported.
            throw new NotSupportedException();
        }
    }
}
