/*
 * Moves keyboard focus to the control bound to FocusElement each time the attached control is
 * double-clicked. The subscription is removed on detach.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace Ixrorio.DataViewer.Behaviors
{
	public class FocusElementAfterMouseDoubleClickBehavior : Behavior<Control>
	{
		/// <summary>
		/// Kept so OnDetaching unsubscribes from the same control that OnAttached subscribed to.
		/// </summary>
		Control _associatedButton;

		protected override void OnAttached()
		{
			_associatedButton = base.AssociatedObject;
			_associatedButton.MouseDoubleClick += AssociatedMouseDoubleClick;
        }

        protected override void OnDetaching()
        {
            _associatedButton.MouseDoubleClick -= AssociatedMouseDoubleClick;
		}

		/// <summary>
		/// The parameter is typed RoutedEventArgs rather than MouseButtonEventArgs. C# allows this
		/// method group to bind to the double-click event's handler because the parameter type is a
		/// base class.
		/// </summary>
		void AssociatedMouseDoubleClick(object sender, RoutedEventArgs e)
		{
			Keyboard.Focus(FocusElement);
		}

		public Control FocusElement
		{
			get { return (Control)GetValue(FocusElementProperty); }
			set { SetValue(FocusElementProperty, value); }
		}

		public static readonly DependencyProperty FocusElementProperty
			= DependencyProperty.Register("FocusElement", typeof(Control), typeof(FocusElementAfterMouseDoubleClickBehavior), new UIPropertyMetadata());
	}
}
