using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PrintSetup
{
    /// <summary>
    /// With a true parameter the result is inverted, so one converter serves both the accept and
    /// the decline controls.
    /// </summary>
    public class BoolToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((parameter != null && (bool)parameter) ? !(bool)value : (bool)value)
                ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
