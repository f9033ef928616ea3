/*
 * Turns a colour string into a WPF SolidColorBrush, giving null, or a fallback brush in the
 * overload, when the text cannot be parsed.
 */
using System;
using System.Windows.Media;
using Meldemex.Core.Extensions;

namespace Ixrorio.DataViewer.Ui.Controls.Common
{
    public class BrushResolver : IBrushResolver
    {
        public SolidColorBrush Resolve(string color)
        {
            try
            {
                // Text without a leading '#' goes through the "#{0}" template, so "FF0000" becomes
                // "#FF0000".
                string stringWithHash = color.StartsWith("#") ? color : "#{0}".FormatWith(color);
                var convertFromString = System.ComponentModel.TypeDescriptor.GetConverter(typeof(Color)).ConvertFromString(stringWithHash);
                return convertFromString != null ? new SolidColorBrush((Color)convertFromString) : null;
            }
            catch
            {
                // Any failure ends here, including null input (StartsWith throws) and unparseable
                // text.
                return null;
            }
        }

        public SolidColorBrush Resolve(string color, Color defaultColor)
        {
            return Resolve(color) ?? new SolidColorBrush(defaultColor);
        }
    }
}
