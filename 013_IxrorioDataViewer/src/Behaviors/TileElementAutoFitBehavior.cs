/*
 * Attaches to a TileLayoutControl and turns off item dragging. It also subscribes to load, size,
 * binding, layout and maximize events, whose handlers change nothing on the control. All of those
 * subscriptions are removed again on unload or detach.
 */
using System.Windows;
using System.Windows.Data;
using DevExpress.Xpf.LayoutControl;
using DevExpress.Mvvm.UI.Interactivity;

namespace Ixrorio.DataViewer.Behaviors
{
	public class TileElementAutoFitBehavior : Behavior<TileLayoutControl>
	{
		protected override void OnAttached()
		{
			base.OnAttached();
			// Set on attach, before loading, so the user cannot drag tiles to new positions from
			// the first display onward.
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
		/// Unlike the flow layout variant, Loaded and Unloaded are removed here too. After one
		/// unload the behavior stays unsubscribed even if the control is loaded again.
		/// </summary>
		void AssociatedObject_Unloaded(object sender, RoutedEventArgs e)
		{
			AssociatedObject.Loaded -= AssociatedObject_Loaded;
			AssociatedObject.Unloaded -= AssociatedObject_Unloaded;
			AssociatedObject.SizeChanged -= AssociatedObject_SizeChanged;
			AssociatedObject.SourceUpdated -= AssociatedObject_SourceUpdated;
			AssociatedObject.TargetUpdated -= AssociatedObject_TargetUpdated;
			AssociatedObject.LayoutUpdated -= AssociatedObject_LayoutUpdated;
			AssociatedObject.MaximizedElementChanged -= AssociatedObject_MaximizedElementChanged;
		}

		/// <summary>
		/// Removing a handler that is not subscribed has no effect. Detaching after an unload
		/// therefore gives the same result as detaching while loaded.
		/// </summary>
		protected override void OnDetaching()
		{
			base.OnDetaching();
			// DataContextChanged, Initialized and RequestBringIntoView are not removed here or on
			// unload. Those subscriptions remain for as long as the control exists.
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
		}

		void AssociatedObject_LayoutUpdated(object sender, System.EventArgs e)
		{
		}

		void AssociatedObject_TargetUpdated(object sender, DataTransferEventArgs e)
		{
		}

		void AssociatedObject_SourceUpdated(object sender, DataTransferEventArgs e)
		{
		}

		void AssociatedObject_SizeChanged(object sender, SizeChangedEventArgs e)
		{
		}

		protected void AssociatedObject_Loaded(object sender, RoutedEventArgs e)
		{
		}
	}
}
