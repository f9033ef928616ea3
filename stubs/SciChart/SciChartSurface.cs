// Stand-in for the SciChart WPF chart library (Abt.Controls.SciChart, not served here):
// the chart surface 013's DynaChart derives from, written from its callers. No drawing.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Abt.Controls.SciChart.Visuals.Axes;
using Abt.Controls.SciChart.Visuals.RenderableSeries;

namespace Abt.Controls.SciChart.Visuals
{
    public class SciChartSurface : Control
    {
        public static readonly DependencyProperty XAxisProperty = DependencyProperty.Register(
            "XAxis", typeof(AxisBase), typeof(SciChartSurface), new PropertyMetadata(OnAxisChanged));

        public static readonly DependencyProperty YAxisProperty = DependencyProperty.Register(
            "YAxis", typeof(AxisBase), typeof(SciChartSurface), new PropertyMetadata(OnAxisChanged));

        private readonly List<IRenderableSeries> _attachedSeries = new List<IRenderableSeries>();

        public SciChartSurface()
        {
            RenderableSeries = new ObservableCollection<IRenderableSeries>();
            RenderableSeries.CollectionChanged += (s, e) => AttachSeries();
        }

        /// <summary>The licence text handed in by the program; the stand-in draws nothing and has no use for it.</summary>
        public static void SetLicenseKey(string key)
        {
        }

        public ObservableCollection<IRenderableSeries> RenderableSeries { get; }

        public AxisBase XAxis
        {
            get { return (AxisBase)GetValue(XAxisProperty); }
            set { SetValue(XAxisProperty, value); }
        }

        public AxisBase YAxis
        {
            get { return (AxisBase)GetValue(YAxisProperty); }
            set { SetValue(YAxisProperty, value); }
        }

        /// <summary>
        /// The plot area that mouse positions and hit tests are measured in. With no template
        /// here, the plot area is the whole surface.
        /// </summary>
        public FrameworkElement GridLinesPanel => this;

        protected override IEnumerator LogicalChildren =>
            new object[] { XAxis, YAxis }.Where(a => a != null).Concat(_attachedSeries).GetEnumerator();

        private void AttachSeries()
        {
            foreach (var series in _attachedSeries)
            {
                series.ParentSurface = null;
                RemoveLogicalChild(series);
            }

            _attachedSeries.Clear();
            foreach (var series in RenderableSeries)
            {
                series.ParentSurface = this;
                AddLogicalChild(series);
                _attachedSeries.Add(series);
            }
        }

        private static void OnAxisChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var surface = (SciChartSurface)d;
            if (e.OldValue != null) surface.RemoveLogicalChild(e.OldValue);
            if (e.NewValue != null) surface.AddLogicalChild(e.NewValue);
        }
    }
}
