/*
 * Moves keyboard focus to the control bound to FocusElement once the attached control has loaded.
 * The Loaded subscription is removed on detach.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace Ixrorio.DataViewer.Behaviors
{
	public class FocusElementAfterLoadBehavior : Behavior<Control>
	{
		/// <summary>
		/// Kept so OnDetaching unsubscribes from the same control that OnAttached subscribed to.
		/// </summary>
		Control _associatedButton;

		protected override void OnAttached()
		{
			_associatedButton = base.AssociatedObject;

			_associatedButton.Loaded += AssociatedLoaded;
		}

		protected override void OnDetaching()
		{
			_associatedButton.Loaded -= AssociatedLoaded;
		}

		void AssociatedLoaded(object sender, RoutedEventArgs e)
		{
			Keyboard.Focus(FocusElement);
		}

		public Control FocusElement
		{
			get { return (Control)GetValue(FocusElementProperty); }
			set { SetValue(FocusElementProperty, value); }
		}

		/// <summary>
		/// A plain dependency property, so FocusElement can be bound, for example to another named
		/// element in the same view.
		/// </summary>
		public static readonly DependencyProperty FocusElementProperty
			= DependencyProperty.Register("FocusElement", typeof(Control), typeof(FocusElementAfterLoadBehavior), new UIPropertyMetadata());
	}
}
