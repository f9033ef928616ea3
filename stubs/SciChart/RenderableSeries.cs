// Stand-in for the SciChart WPF chart library (Abt.Controls.SciChart, not served here):
// renderable series and their hit test (DynaChart's point selection), written from 013's
// callers. No drawing: a hit test maps the data onto the surface's plot area and measures.
using System;
using System.Windows;
using System.Windows.Controls;
using Abt.Controls.SciChart.Model.DataSeries;

namespace Abt.Controls.SciChart.Visuals.RenderableSeries
{
    public struct HitTestInfo
    {
        public static readonly HitTestInfo Empty = new HitTestInfo { DataSeriesIndex = -1 };

        public bool IsHit { get; set; }
        public IComparable XValue { get; set; }
        public IComparable YValue { get; set; }
        public int DataSeriesIndex { get; set; }
        public Point HitTestPoint { get; set; }
        public string DataSeriesName { get; set; }
    }

    public interface IRenderableSeries
    {
        IDataSeries DataSeries { get; set; }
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
        /// GridLinesPanel). It is a hit when that point lies within the radius; with
        /// <paramref name="interpolate"/>, also when the line between the two points either side
        /// of the mouse passes within the radius, and then the nearer of the two is returned.
        /// </summary>
        public virtual HitTestInfo HitTest(Point rawPoint, double hitTestRadius, bool interpolate)
        {
            var dataSeries = DataSeries;
            var surface = ParentSurface;
            if (dataSeries == null || dataSeries.Count == 0 || surface == null) return HitTestInfo.Empty;

            var panel = surface.GridLinesPanel;
            double width = panel.ActualWidth, height = panel.ActualHeight;
            var xRange = (surface.XAxis?.VisibleRange ?? dataSeries.XRange).AsDoubleRange();
            var yRange = (surface.YAxis?.VisibleRange ?? dataSeries.YRange).AsDoubleRange();

            var points = new Point[dataSeries.Count];
            for (var i = 0; i < points.Length; i++)
            {
                var x = RangeValues.ToDouble((IComparable)dataSeries.XValues[i]);
                var y = RangeValues.ToDouble((IComparable)dataSeries.YValues[i]);
                points[i] = new Point(Scale(x, xRange, width), height - Scale(y, yRange, height));
            }

            var nearest = 0;
            for (var i = 1; i < points.Length; i++)
            {
                if ((points[i] - rawPoint).Length < (points[nearest] - rawPoint).Length) nearest = i;
            }

            if ((points[nearest] - rawPoint).Length <= hitTestRadius) return HitAt(dataSeries, nearest, points);

            if (interpolate)
            {
                for (var i = 0; i + 1 < points.Length; i++)
                {
                    Point a = points[i], b = points[i + 1];
                    if (rawPoint.X < Math.Min(a.X, b.X) || rawPoint.X > Math.Max(a.X, b.X) || a.X == b.X) continue;

                    var lineY = a.Y + (b.Y - a.Y) * (rawPoint.X - a.X) / (b.X - a.X);
                    if (Math.Abs(rawPoint.Y - lineY) <= hitTestRadius)
                    {
                        var nearer = Math.Abs(rawPoint.X - a.X) <= Math.Abs(rawPoint.X - b.X) ? i : i + 1;
                        return HitAt(dataSeries, nearer, points);
                    }
                }
            }

            return HitTestInfo.Empty;
        }

        private static double Scale(double value, DoubleRange range, double length)
        {
            var span = range.Max - range.Min;
            return span == 0 ? length / 2 : (value - range.Min) / span * length;
        }

        private static HitTestInfo HitAt(IDataSeries dataSeries, int index, Point[] points) =>
            new HitTestInfo
            {
                IsHit = true,
                XValue = (IComparable)dataSeries.XValues[index],
                YValue = (IComparable)dataSeries.YValues[index],
                DataSeriesIndex = index,
                HitTestPoint = points[index],
                DataSeriesName = dataSeries.SeriesName
            };
    }

    public class FastLineRenderableSeries : BaseRenderableSeries
    {
    }
}
