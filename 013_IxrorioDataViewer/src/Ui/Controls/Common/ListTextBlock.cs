/*
 * Declares a template-driven control whose only state is an ItemsSource sequence of strings; the
 * static constructor registers that property and points the default style key at this type, so its
 * look comes from a theme style keyed on ListTextBlock.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Ixrorio.DataViewer.Ui.Controls.Common {
    public class ListTextBlock : Control {
        public static readonly DependencyProperty ItemsSourceProperty;

        static ListTextBlock() {
            // Defaults to null and has no change callback.
            ItemsSourceProperty = DependencyProperty.Register(
                "ItemsSource", 
                typeof (IEnumerable<string>), 
                typeof (ListTextBlock),
                new UIPropertyMetadata(null));

            DefaultStyleKeyProperty.OverrideMetadata(
                typeof (ListTextBlock), 
                new FrameworkPropertyMetadata(typeof (ListTextBlock)));
        }

        public IEnumerable<string> ItemsSource {
            get { return GetValue(ItemsSourceProperty) as IEnumerable<string>; }
            set { SetValue(ItemsSourceProperty, value); }
        }
    }
}
