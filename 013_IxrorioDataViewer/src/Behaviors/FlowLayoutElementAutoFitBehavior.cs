/*
 * Sizes every GroupBox in a FlowLayoutControl so the boxes share the visible width equally and
 * fill the visible height. Load, size changes, binding transfers, layout passes and maximize
 * changes all route into AutoFitChildrenElements. That method does nothing until Loaded has set
 * _isLoaded. Unload removes the resize handlers but keeps Loaded subscribed, so a later load
 * restores them. Item dragging is turned off on attach.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Meldemex.Ui.Core.Extensions;
using DevExpress.Xpf.LayoutControl;
using DevExpress.Mvvm.UI.Interactivity;

namespace Ixrorio.DataViewer.Behaviors
{
	public class FlowLayoutElementAutoFitBehavior : Behavior<FlowLayoutControl>
	{
		/// <summary>
		/// Gate for AutoFitChildrenElements: events that fire before the first Loaded, when sizes
		/// are not measured yet, are ignored. It is never reset on unload.
		/// </summary>
		bool _isLoaded;

		protected override void OnAttached()
		{
			base.OnAttached();
			_isLoaded = false;
			AssociatedObject.AllowItemMoving = false;
			AssociatedObject.Loaded += AssociatedObject_Loaded;
			AssociatedObject.Unloaded += AssociatedObject_Unloaded;
			AssociatedObject.SizeChanged += AssociatedObject_SizeChanged;
			AssociatedObject.SourceUpdated += AssociatedObject_SourceUpdated;
			AssociatedObject.TargetUpdated += AssociatedObject_TargetUpdated;
			AssociatedObject.LayoutUpdated += AssociatedObject_LayoutUpdated;
			AssociatedObject.MaximizedElementChanged += AssociatedObject_MaximizedElementChanged;
			AssociatedObject.DataContextChanged += AssociatedObject_DataContextChanged;
			AssociatedObject.Initialized += AssociatedObject_Initialized;
			AssociatedObject.RequestBringIntoView += AssociatedObject_RequestBringIntoView;
		}

		void AssociatedObject_RequestBringIntoView(object sender, RequestBringIntoViewEventArgs e)
		{
		}

		void AssociatedObject_Initialized(object sender, System.EventArgs e)
		{
		}

		void AssociatedObject_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
		}

		/// <summary>
		/// Loaded and Unloaded stay subscribed here so that a later reload can re-add these
		/// handlers in AssociatedObject_Loaded.
		/// </summary>
		void AssociatedObject_Unloaded(object sender, RoutedEventArgs e)
		{
			AssociatedObject.SizeChanged -= AssociatedObject_SizeChanged;
			AssociatedObject.SourceUpdated -= AssociatedObject_SourceUpdated;
			AssociatedObject.TargetUpdated -= AssociatedObject_TargetUpdated;
			AssociatedObject.LayoutUpdated -= AssociatedObject_LayoutUpdated;
			AssociatedObject.MaximizedElementChanged -= AssociatedObject_MaximizedElementChanged;
		}

		protected override void OnDetaching()
		{
			base.OnDetaching();
			AssociatedObject.Loaded -= AssociatedObject_Loaded;
			AssociatedObject.Unloaded -= AssociatedObject_Unloaded;
			AssociatedObject.SizeChanged -= AssociatedObject_SizeChanged;
			AssociatedObject.SourceUpdated -= AssociatedObject_SourceUpdated;
			AssociatedObject.TargetUpdated -= AssociatedObject_TargetUpdated;
			AssociatedObject.LayoutUpdated -= AssociatedObject_LayoutUpdated;
			AssociatedObject.MaximizedElementChanged -= AssociatedObject_MaximizedElementChanged;
		}

		void AssociatedObject_MaximizedElementChanged(object sender, global::DevExpress.Xpf.Core.ValueChangedEventArgs<System.Windows.FrameworkElement> e)
		{
			// A change that clears the maximized element does not trigger a refit.
			if (AssociatedObject.MaximizedElement != null)
			{
				AutoFitChildrenElements();
			}
		}

		/// <summary>
		/// Fires after every layout pass, including the ones caused by this method's own size
		/// changes. The one-pixel tolerance below stops values from being set again once sizes
		/// settle.
		/// </summary>
		void AssociatedObject_LayoutUpdated(object sender, System.EventArgs e)
		{
			AutoFitChildrenElements();
		}

		void AssociatedObject_TargetUpdated(object sender, DataTransferEventArgs e)
		{
			AutoFitChildrenElements();
		}

		void AssociatedObject_SourceUpdated(object sender, DataTransferEventArgs e)
		{
			AutoFitChildrenElements();
		}

		void AssociatedObject_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			AutoFitChildrenElements();
		}

		protected void AssociatedObject_Loaded(object sender, RoutedEventArgs e)
		{
			_isLoaded = true;
			// Each handler is removed before being added because OnAttached already subscribed it.
			// Without the removal, the first load would leave two subscriptions.
			AssociatedObject.SizeChanged -= AssociatedObject_SizeChanged;
			AssociatedObject.SizeChanged += AssociatedObject_SizeChanged;
			AssociatedObject.SourceUpdated -= AssociatedObject_SourceUpdated;
			AssociatedObject.SourceUpdated += AssociatedObject_SourceUpdated;
			AssociatedObject.TargetUpdated -= AssociatedObject_TargetUpdated;
			AssociatedObject.TargetUpdated += AssociatedObject_TargetUpdated;
			AssociatedObject.LayoutUpdated -= AssociatedObject_LayoutUpdated;
			AssociatedObject.LayoutUpdated += AssociatedObject_LayoutUpdated;
			AssociatedObject.MaximizedElementChanged -= AssociatedObject_MaximizedElementChanged;
			AssociatedObject.MaximizedElementChanged += AssociatedObject_MaximizedElementChanged;
			AutoFitChildrenElements();
		}

		void AutoFitChildrenElements()
		{
			if (AssociatedObject == null || !_isLoaded)
			{
				return;
			}

			// If there are no group boxes there is nothing to divide the width by, so the method
			// returns.
			var children = AssociatedObject.GetVisualChildren(typeof(global::DevExpress.Xpf.LayoutControl.GroupBox)).ToList();

			if (children.Count < 1)
			{
				return;
			}

			var items = children.Select(gb => gb as global::DevExpress.Xpf.LayoutControl.GroupBox).ToList();

			// A surrounding ScrollViewer may be narrower than the control, since the control can
			// grow past the visible area.
			var scrollViewer = AssociatedObject.FindAncestor<ScrollViewer>();

			double currentAvailableHeight = AssociatedObject.ActualHeight;
			double currentAvailableWidth = AssociatedObject.ActualWidth;

			if (scrollViewer != null)
			{
				// The viewport only replaces the control's size when it is positive and more than
				// 10 pixels smaller. For example, with ActualWidth 800, a viewport of 780 gives
				// 780, but a viewport of 795 keeps 800.
				if (scrollViewer.ViewportWidth > 0 && scrollViewer.ViewportWidth < currentAvailableWidth - 10)
				{
					currentAvailableWidth = scrollViewer.ViewportWidth;
				}

				if (scrollViewer.ViewportHeight > 0 && scrollViewer.ViewportHeight < currentAvailableHeight - 10)
				{
					currentAvailableHeight = scrollViewer.ViewportHeight;
				}
			}

			double initH = currentAvailableHeight;
			// Equal share minus one pixel. For example, 780 width and 3 boxes gives 780/3 - 1 =
			// 259, leaving 3 pixels spare in total.
			double initW = (currentAvailableWidth / (children.Count)) - 1;

			// A value below 1 means the control has not been measured or is too small, so no sizes
			// are written.
			if (initH < 1 || initW < 1)
			{
				return;
			}

			foreach (var gb in items)
			{
				// Differences of one pixel or less are ignored, so each value is only written when
				// it really changed.
				if (System.Math.Abs(gb.ActualWidth - initW) > 1)
				{
					gb.SetValue(FrameworkElement.WidthProperty, (double)initW);
				}
				if (System.Math.Abs(gb.ActualHeight - initH) > 1)
				{
					gb.SetValue(FrameworkElement.HeightProperty, (double)initH);
				}
				// MaxHeight is pinned as well, so a box's content cannot make the box grow taller
				// than the visible height.
				if (System.Math.Abs(gb.MaxHeight - initH) > 1)
				{
					gb.SetValue(FrameworkElement.MaxHeightProperty, (double)initH);
				}
			}
		}
	}
}
