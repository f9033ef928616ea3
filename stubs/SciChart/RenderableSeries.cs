// Stand-in for the SciChart WPF chart library (Abt.Controls.SciChart, not served here):
// renderable series and their hit test (DynaChart's point selection), written from 013's
// callers. No drawing: a hit test maps the data onto the surface's plot area and measures.
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Abt.Controls.SciChart.Model.DataSeries;

namespace Abt.Controls.SciChart.Visuals.RenderableSeries
{
    public struct HitTestInfo
    {
        public static readonly HitTestInfo Empty = new HitTestInfo();

        public bool IsHit { get; set; }
    }

    public interface IRenderableSeries
    {
        SciChartSurface ParentSurface { get; set; }
        HitTestInfo HitTest(Point rawPoint, double hitTestRadius, bool interpolate);
    }

    public abstract class BaseRenderableSeries : Control, IRenderableSeries
    {
        public static readonly DependencyProperty DataSeriesProperty =
            DependencyProperty.Register("DataSeries", typeof(IDataSeries), typeof(BaseRenderableSeries));

        public IDataSeries DataSeries
        {
            get { return (IDataSeries)GetValue(DataSeriesProperty); }
            set { SetValue(DataSeriesProperty, value); }
        }

        public SciChartSurface ParentSurface { get; set; }

        /// <summary>
        /// Finds the data point nearest <paramref name="rawPoint"/> (a position in the surface's
        /// GridLinesPanel, over which the data's X and Y ranges are spread). It is a hit when that
        /// point lies within the radius; with <paramref name="interpolate"/>, also when the line
        /// between the two points either side of the mouse passes within the radius.
        /// </summary>
        public virtual HitTestInfo HitTest(Point rawPoint, double hitTestRadius, bool interpolate)
        {
            var dataSeries = DataSeries;
            var surface = ParentSurface;
            if (dataSeries == null || dataSeries.Count == 0 || surface == null) return HitTestInfo.Empty;

            var panel = surface.GridLinesPanel;
            var xs = ToDoubles(dataSeries.XValues);
            var ys = ToDoubles(dataSeries.YValues);
            var points = new Point[dataSeries.Count];
            for (var i = 0; i < points.Length; i++)
            {
                points[i] = new Point(Scale(xs[i], xs, panel.ActualWidth), panel.ActualHeight - Scale(ys[i], ys, panel.ActualHeight));
            }

            if (points.Any(p => (p - rawPoint).Length <= hitTestRadius)) return new HitTestInfo { IsHit = true };

            if (interpolate)
            {
                for (var i = 0; i + 1 < points.Length; i++)
                {
                    Point a = points[i], b = points[i + 1];
                    if (rawPoint.X < Math.Min(a.X, b.X) || rawPoint.X > Math.Max(a.X, b.X) || a.X == b.X) continue;

                    var lineY = a.Y + (b.Y - a.Y) * (rawPoint.X - a.X) / (b.X - a.X);
                    if (Math.Abs(rawPoint.Y - lineY) <= hitTestRadius) return new HitTestInfo { IsHit = true };
                }
            }

            return HitTestInfo.Empty;
        }

        /// <summary>Puts X or Y values on a number line: dates and times by their ticks.</summary>
        private static double[] ToDoubles(System.Collections.IList values) =>
            values.Cast<object>().Select(v => v is DateTime date ? date.Ticks : v is TimeSpan span ? span.Ticks : Convert.ToDouble(v, CultureInfo.InvariantCulture)).ToArray();

        private static double Scale(double value, double[] values, double length)
        {
            double min = values.Min(), span = values.Max() - min;
            return span == 0 ? length / 2 : (value - min) / span * length;
        }
    }

    public class FastLineRenderableSeries : BaseRenderableSeries
    {
    }
}
