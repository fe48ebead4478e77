// The two WPF types that BoolToVisibilityConverter.cs uses, declared here because WPF's own
// assemblies do not load off Windows; the tests compile the converter's source against them.
using System.Globalization;

namespace System.Windows
{
    public enum Visibility { Visible, Hidden, Collapsed }
}

namespace System.Windows.Data
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }
}
