using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;

namespace Ixrorio.DataViewer.Screens.Composition.Converters
{
    /// <summary>
    /// Converter from boolean to character casing.
    /// </summary>
    public class BoolToCharacterCasingConverter : IValueConverter
    {
        /// <summary>
        /// Gets or sets a value indicating whether the input value should be inverted.
        /// </summary>
        public bool Invert { get; set; }
        
        /// <summary>
        /// Convert the boolean input value to character casing.
        /// </summary>
        /// <param name="value">The boolean input value.</param>
        /// <param name="targetType">The target property type.</param>
        /// <param name="parameter">A character casing name that will be returned if the boolean input value is false.</param>
        /// <param name="culture">The current culture.</param>
        /// <returns>CharacterCasing.Upper if the boolean input value is true; otherwise the character casing parameter.</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not a bool, null included, yields Normal, and Invert is not
            // applied.
            bool? boolValue = value as bool?;

            if (!boolValue.HasValue)
            {
                return CharacterCasing.Normal;
            }
            
            // Invert is applied before choosing the casing, so with Invert set, false maps to
            // Upper.
            if (Invert)
            {
                boolValue = !boolValue.Value;
            }

            var normalCase = CharacterCasing.Normal;

            // The parameter names the casing used for false, e.g. "Lower". Names that cannot be
            // parsed fall back to Normal, and so does a null parameter. Parsing is case-sensitive.
            if (parameter != null && !Enum.TryParse(parameter.ToString(), out normalCase))
            {
                normalCase = CharacterCasing.Normal;
            }

            // True always maps to Upper. The parameter only affects the false case.
            return boolValue.Value ? CharacterCasing.Upper : normalCase;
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
