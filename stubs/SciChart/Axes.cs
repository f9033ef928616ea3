// Stand-in for the SciChart WPF chart library (Abt.Controls.SciChart, not served here):
// chart axes holding the visible range a hit test maps against. No drawing.
using System.Windows;
using System.Windows.Controls;

namespace Abt.Controls.SciChart.Visuals.Axes
{
    public abstract class AxisBase : Control
    {
        public static readonly DependencyProperty VisibleRangeProperty =
            DependencyProperty.Register("VisibleRange", typeof(IRange), typeof(AxisBase));

        /// <summary>The data range shown along the axis; null means it follows the data.</summary>
        public IRange VisibleRange
        {
            get { return (IRange)GetValue(VisibleRangeProperty); }
            set { SetValue(VisibleRangeProperty, value); }
        }
    }

    public class NumericAxis : AxisBase
    {
    }

    public class DateTimeAxis : AxisBase
    {
    }
}
