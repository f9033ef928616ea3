/*
 * A chart surface that turns left-button clicks into point selections. A plain click picks a
 * starting point and raises PointSelected when a series is hit. A Shift-click picks an ending
 * point and raises PointsSelected. Both points are held in dependency properties, with
 * HitTestInfo.Empty meaning no point.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Abt.Controls.SciChart.Visuals;
using Abt.Controls.SciChart.Visuals.Annotations;
using Abt.Controls.SciChart.Visuals.RenderableSeries;
using Meldemex.Core.Extensions;
using Meldemex.Core.Services;

namespace Ixrorio.DataViewer.Screens.Controls.Charts
{
	public class DynaChart : SciChartSurface
	{
		
		
		public static readonly DependencyProperty StartingPointProperty = DependencyProperty.Register("StartingPoint", typeof(HitTestInfo), typeof(DynaChart), new FrameworkPropertyMetadata(HitTestInfo.Empty));

		public static readonly DependencyProperty EndingPointProperty = DependencyProperty.Register("EndingPoint", typeof(HitTestInfo), typeof(DynaChart), new FrameworkPropertyMetadata(HitTestInfo.Empty));

		/// <summary>
		/// Both events start with an empty handler, so they are raised without a null check even
		/// with no subscribers.
		/// </summary>
		public event EventHandler<PointsSelectedEventArgs> PointsSelected = (c, d) => { };
		public event EventHandler<PointSelectedEventArgs> PointSelected = (c, d) => { };
		public HitTestInfo StartingPoint
		{
			get { return (HitTestInfo)GetValue(StartingPointProperty); }
			set { SetValue(StartingPointProperty, value); }
		}

		public HitTestInfo EndingPoint
		{
			get { return (HitTestInfo)GetValue(EndingPointProperty); }
			set { SetValue(EndingPointProperty, value); }
		}

		public DynaChart()
		{
			MouseLeftButtonUp += SciChartSurfaceMouseLeftButtonUp;
		}

		private void SciChartSurfaceMouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
			// Any modifier state other than Shift alone, including Shift with Ctrl, counts as a
			// starting-point click.
			var isStartingPoint = !(Keyboard.Modifiers == ModifierKeys.Shift);
			var mousePoint = e.GetPosition(GridLinesPanel);
			const double datapointRadius = 4;
			const bool interpolationProduceTestPoints = true;
			var foundPoint = CheckSeriesForHit(mousePoint, datapointRadius, interpolationProduceTestPoints);
			if (isStartingPoint) {

				StartingPoint = foundPoint.IsHit ? foundPoint : HitTestInfo.Empty;
				// A new start clears any earlier end point.
				EndingPoint = HitTestInfo.Empty;

				if (StartingPoint.IsHit) {
					PointSelected(this, new PointSelectedEventArgs(StartingPoint));
				}
			}
			else {
				EndingPoint = foundPoint.IsHit ? foundPoint : HitTestInfo.Empty;
				// PointsSelected is raised whenever a start exists, even if this click missed and
				// the end point is Empty.
				if (!StartingPoint.Equals(HitTestInfo.Empty)) {
					PointsSelected(this, new PointsSelectedEventArgs(StartingPoint, EndingPoint));
				}
			}
			
		}
		/// <summary>
		/// Returns the first hit in RenderableSeries order, which later series cannot replace, or
		/// Empty if no series is hit.
		/// </summary>
		private HitTestInfo CheckSeriesForHit(Point mousePoint, double datapointRadius, bool useInterpolation) {
			var checkSeriesForHit = HitTestInfo.Empty;
			RenderableSeries.ForEach(s => {
				var hittest = s.HitTest(mousePoint, datapointRadius, useInterpolation);
				if (!checkSeriesForHit.IsHit && hittest.IsHit) {
					checkSeriesForHit = hittest;
				}
			});

			return checkSeriesForHit;
		}
		
	}

	public class PointsSelectedEventArgs : EventArgs
	{
		public HitTestInfo StartPoint
		{
			get; set;
		}
		public HitTestInfo EndPoint {
			get; set;
		}
		public PointsSelectedEventArgs(HitTestInfo startPoint, HitTestInfo endPoint) {
			StartPoint = startPoint;
			EndPoint = endPoint;
		}
		public bool Handled
		{
			get; set;
		}
	}
	
	public class PointSelectedEventArgs : EventArgs {
		public HitTestInfo HitPoint
		{
			get; set;
		}

		public PointSelectedEventArgs(HitTestInfo hitPoint) {
			HitPoint = hitPoint;
		}
		public bool Handled {
			get; set;
		}
	}
}
