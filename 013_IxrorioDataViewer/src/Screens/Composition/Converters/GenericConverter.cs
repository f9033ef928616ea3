using System;
using System.Globalization;
using System.Windows.Data;

namespace Ixrorio.DataViewer.Screens.Composition.Converters
{
    /// <summary>
    /// Implements a generic converter for binding that can convert to and from the source
    /// </summary>
    internal class GenericConverter : IValueConverter
    {
        /// <summary>
        /// Both delegates are called without null checks, so a converter built with a null delegate
        /// fails when that direction is used.
        /// </summary>
        private readonly Func<object, Type, object, CultureInfo, object> _convert;
        private readonly Func<object, Type, object, CultureInfo, object> _convertBack;

        /// <summary>
        /// Initializes a new instance of the <see cref="GenericConverter"/> class.
        /// </summary>
        /// <param name="convert">The convert.</param>
        /// <param name="convertBack">The convert back.</param>
        public GenericConverter(Func<object, Type, object, CultureInfo, object> convert, Func<object, Type, object, CultureInfo, object> convertBack)
        {
            _convert = convert;
            _convertBack = convertBack;
        }

        /// <summary>
        /// Converts the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns></returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return _convert.Invoke(value, targetType, parameter, culture);
        }

        /// <summary>
        /// Converts the back.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="parameter">The parameter.</param>
        /// <param name="culture">The culture.</param>
        /// <returns></returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return _convertBack.Invoke(value, targetType, parameter, culture);
        }
    }
}
