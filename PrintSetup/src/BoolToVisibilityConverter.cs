using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace PrintSetup
{
    /// <summary>
    /// With a true parameter the result is inverted, so one converter serves both the accept and
    /// the decline controls. A Visibility target gets Visible or Collapsed, any other target (such
    /// as a radio's IsChecked) the bool itself; ConvertBack inverts the same way.
    /// </summary>
    public class BoolToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var result = (parameter != null && System.Convert.ToBoolean(parameter)) ? !(bool)value : (bool)value;
            return targetType == typeof(Visibility) ? (result ? Visibility.Visible : Visibility.Collapsed) : (object)result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var result = value is Visibility visibility ? visibility == Visibility.Visible : (bool)value;
            return (parameter != null && System.Convert.ToBoolean(parameter)) ? !result : result;
        }
    }
}
