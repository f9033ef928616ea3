// Stand-in for the SciChart WPF chart library (Abt.Controls.SciChart, not served here):
// only what 013's chart code calls, written from those callers. No drawing.
using System.Windows.Markup;

// Lets the history view's XAML name the axes and the series through one xmlns URL.
[assembly: XmlnsDefinition("http://schemas.abtsoftware.co.uk/scichart", "Abt.Controls.SciChart.Visuals.Axes")]
[assembly: XmlnsDefinition("http://schemas.abtsoftware.co.uk/scichart", "Abt.Controls.SciChart.Visuals.RenderableSeries")]

namespace Abt.Controls.SciChart.Visuals.Annotations
{
    // DynaChart imports this namespace but uses nothing from it; this keeps the namespace in being.
    internal static class NamespaceHolder
    {
    }
}
