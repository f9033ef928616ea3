using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Ixrorio.DataViewer.Screens.Viewer;

namespace Ixrorio.DataViewer.Screens.Composition.Converters
{
    /// <summary>
    /// Converter from an enumerable of PageViewModels to visibility.
    /// </summary>
    public class PageViewModelCollectionToVisibilityConverter : IValueConverter
    {
        /// <summary>
        /// Gets or sets a value indicating whether the output value should be inverted.
        /// </summary>
        public bool Invert { get; set; }

        /// <summary>
        /// Convert the PageViewModels input value to visibility.
        /// </summary>
        /// <param name="value">The PageViewModels input value. </param>
        /// <param name="targetType">The target property type. </param>
        /// <param name="parameter">Not used. </param>
        /// <param name="culture">The current culture. </param>
        /// <returns>Visibility.Visible if the number of enabled PageViewModels is bigger than zero; otherwise Visibility.Collapsed. </returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var totalActivePages = 0;

            // Values that are not IEnumerable<PageViewModel> count as zero enabled pages.
            if (value != null && value is IEnumerable<PageViewModel>)
            {
                // Copied into a list so the enumerable is walked only once.
                var pages = new List<PageViewModel>();
                pages.AddRange(value as IEnumerable<PageViewModel>);
                totalActivePages = pages.Count(page => page.IsEnabled);
            }

            // XOR with Invert: with Invert false, at least one enabled page gives Visible; with
            // Invert true, it gives Collapsed. Zero pages give the opposite result.
            return totalActivePages >= 1 ^ Invert ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// This converter does not support converting back.
        /// </summary>
        /// <returns>Nothing.</returns>
        /// <exception cref="NotImplementedException">This converter does not support converting back.</exception>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
