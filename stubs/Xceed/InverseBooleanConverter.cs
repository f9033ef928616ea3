// Stand-in for the Xceed WPF data grid (Xceed.Wpf.DataGrid, not served here): the converter
// 013 uses in code (new InverseBooleanConverter()) and in run-time XAML
// ({Converters:InverseBooleanConverter}, hence a markup extension).
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace Xceed.Wpf.DataGrid.Converters
{
    [ValueConversion(typeof(bool), typeof(bool))]
    public class InverseBooleanConverter : MarkupExtension, IValueConverter
    {
        public override object ProvideValue(IServiceProvider serviceProvider) => this;

        /// <summary>Negates a bool; anything else cannot be converted.</summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is bool flag ? (object)!flag : DependencyProperty.UnsetValue;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) =>
            value is bool flag ? (object)!flag : DependencyProperty.UnsetValue;
    }
}
