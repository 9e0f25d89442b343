/*
 * Prefixes image paths with an Assets folder when running on Windows and returns values unchanged
 * on every other platform. The static Convert holds the logic and is shared by the binding
 * converter's instance method.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Renlaria.Standard
{
    public class UwpImageSourceConverter : IValueConverter
    {
        public static object Convert(object value)
        {
            if (Device.OS == TargetPlatform.Windows)
            {
                // A FileImageSource contributes its File name, so "logo.png" becomes
                // "Assets\logo.png". Other values are joined by their string form, and null gives
                // just "Assets\".
                if (value is FileImageSource imageSource)
                {
                    return "Assets\\" + imageSource.File;
                }

                return "Assets\\" + value;
            }

            return value;
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Convert(value);
        }

        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
