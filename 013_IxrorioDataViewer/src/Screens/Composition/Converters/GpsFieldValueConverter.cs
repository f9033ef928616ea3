using System;
using System.Globalization;
using System.Windows.Data;

namespace Ixrorio.DataViewer.Screens.Composition.Converters
{
    /// <summary>
    /// Converter for GPS fields (latitude, longitude, elevation). The file keeps them as text in
    /// the invariant culture ("29.7604"); the grid shows and takes them in the user's culture.
    /// Text that is not a number passes unchanged; an exception shows as asterisks, as in the
    /// default grid converter.
    /// </summary>
    public class GpsFieldValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Exception)
            {
                return "****";
            }
            return Reformat(value, CultureInfo.InvariantCulture, culture);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Reformat(value, culture, CultureInfo.InvariantCulture);
        }

        private static object Reformat(object value, CultureInfo from, CultureInfo to)
        {
            var text = value as string;
            decimal number;
            return text != null && decimal.TryParse(text, NumberStyles.Float, from, out number)
                ? number.ToString(to)
                : value;
        }
    }
}
