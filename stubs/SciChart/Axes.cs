// Stand-in for the SciChart WPF chart library (Abt.Controls.SciChart, not served here):
// the chart axes the history view sets on its chart. No drawing.
using System.Windows.Controls;

namespace Abt.Controls.SciChart.Visuals.Axes
{
    public abstract class AxisBase : Control
    {
    }

    public class NumericAxis : AxisBase
    {
    }

    public class DateTimeAxis : AxisBase
    {
    }
}
