/*
 * Maximizes the DevExpress GroupBox it is attached to inside its parent TileLayoutControl when the
 * box loads. It does this only if nothing there is maximized yet, so among boxes carrying this
 * behavior the first one to load wins. Its handlers are removed again on unload or detach.
 */
using System.Windows;
using Meldemex.Ui.Core.Extensions;
using DevExpress.Xpf.LayoutControl;
using DevExpress.Mvvm.UI.Interactivity;

namespace Ixrorio.DataViewer.Behaviors
{
	public class ExpandFirstTileElementBehavior : Behavior<GroupBox>
	{
		protected override void OnAttached()
		{
			base.OnAttached();
			AssociatedObject.Loaded += AssociatedObject_Loaded;
			AssociatedObject.Unloaded += AssociatedObject_Unloaded;
		}

		/// <summary>
		/// Loaded is dropped here too, so if the box is loaded again it will not try to maximize
		/// itself a second time.
		/// </summary>
		void AssociatedObject_Unloaded(object sender, RoutedEventArgs e)
		{
			AssociatedObject.Loaded -= AssociatedObject_Loaded;
			AssociatedObject.Unloaded -= AssociatedObject_Unloaded;
		}

		protected override void OnDetaching()
		{
			base.OnDetaching();
			AssociatedObject.Loaded -= AssociatedObject_Loaded;
			AssociatedObject.Unloaded -= AssociatedObject_Unloaded;
		}

		protected void AssociatedObject_Loaded(object sender, RoutedEventArgs e)
		{
			MaximizeElement();
		}

		void MaximizeElement()
		{
			if (AssociatedObject == null)
			{
				return;
			}
			// The box must be a direct child of a TileLayoutControl; boxes nested deeper, or any
			// box once another element is maximized, are left alone.
			if (AssociatedObject.Parent is TileLayoutControl tileLayoutControl && tileLayoutControl.MaximizedElement == null)
			{
				tileLayoutControl.MaximizedElement = AssociatedObject;
			}

		}
	}
}
