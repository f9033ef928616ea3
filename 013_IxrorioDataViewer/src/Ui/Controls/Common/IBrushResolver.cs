/*
 * Contract that resolves a brush from a color string, with an overload that also takes a default
 * Color.
 */
using System.Windows.Media;

namespace Ixrorio.DataViewer.Ui.Controls.Common
{
    public interface IBrushResolver
    {
        SolidColorBrush Resolve(string color);
        SolidColorBrush Resolve(string color, Color defaultColor);
    }
}
