/*
 * Shows the input controls for one matrix row and, once both Items and BindingRow are set, moves
 * keyboard focus to the first editable editor. A change to either property runs FocusOnFirst,
 * which defers the focus step to the dispatcher's Loaded priority so the templated visual tree
 * exists before it is searched. Because the control implements IHaveBindingRow, each InputControl
 * inside it can find the row that receives its key notifications.
 */
namespace Ixrorio.DataViewer.Ui.Controls.Input
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Threading;
    using Meldemex.Core.Extensions;
    using DevExpress.Xpf.Core.Native;
    using DevExpress.Xpf.Editors;
    using Ixrorio.Core.Matrix;
    using Ixrorio.DataViewer.Ui.Core.Controls;
    using Ixrorio.DataViewer.Ui.Core.Matrix;

    public class DynaInputDefaultList : Control, IHaveBindingRow
    {
        public static readonly DependencyProperty ItemsProperty;
        public static readonly DependencyProperty BindingRowProperty;
        /// <summary>
        /// Default height ceiling for the container, in device-independent units, used until
        /// MaxContainerHeight is set.
        /// </summary>
        private const double DefaultMaxContainerHeight = 600.0;
        public static readonly DependencyProperty MaxContainerHeightProperty;

        static DynaInputDefaultList()
        {
            ItemsProperty = DependencyProperty.Register("Items", typeof(IxrorioBindableOneTimeList<Input.Builder.Strategies.InputControl>), 
                                                    typeof(DynaInputDefaultList), 
                                                    new UIPropertyMetadata(null, FocusOnFirst));

            BindingRowProperty = DependencyProperty.Register("BindingRow", typeof(MatrixDynamicRow), typeof(DynaInputDefaultList), new UIPropertyMetadata(null, FocusOnFirst));
            MaxContainerHeightProperty = DependencyProperty.Register("MaxContainerHeight", typeof(double), typeof(DynaInputDefaultList), new UIPropertyMetadata(DefaultMaxContainerHeight));
            // Makes WPF look up the default style keyed by this type, so the template comes from
            // theme resources.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DynaInputDefaultList), new FrameworkPropertyMetadata(typeof(DynaInputDefaultList)));
        }

        public IxrorioBindableOneTimeList<Input.Builder.Strategies.InputControl> Items
        {
            get => (IxrorioBindableOneTimeList<Input.Builder.Strategies.InputControl>)GetValue(ItemsProperty);
            set => SetValue(ItemsProperty, value);
        }

        /// <summary>
        /// Runs on each change of Items or BindingRow. Whichever of the two is set second triggers
        /// the focus step, and a null in either one skips it.
        /// </summary>
        private static void FocusOnFirst(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d.As<DynaInputDefaultList>();

            if (control == null || 
                control.Items == null ||
                control.BindingRow == null)
            {
                return;
            }

            // Waiting for Loaded priority lets template application and layout finish first;
            // called directly, FocusOn could find no editors yet.
            control.Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new Action(() => control.FocusOn()));
        }

        public MatrixDynamicRow BindingRow
        {
            get => (MatrixDynamicRow)GetValue(BindingRowProperty);
            set => SetValue(BindingRowProperty, value);
        }

        public double MaxContainerHeight
        {
            get => (double)GetValue(MaxContainerHeightProperty);
            set => SetValue(MaxContainerHeightProperty, value);
        }
        
        /// <summary>
        /// Always bold, and no dependency property backs it.
        /// </summary>
        public FontWeight MyFontWeight => FontWeights.Bold;

        /// <summary>
        /// With a null, empty or whitespace name, the first editable editor is focused. Otherwise
        /// the first element in the visual tree whose Name matches exactly gets focus within this
        /// control's focus scope. If no element matches, the control itself is focused.
        /// </summary>
        private void FocusOn(string propertyName = null)
        {
            var scope = FocusManager.GetFocusScope(this);

            if (string.IsNullOrEmpty((propertyName ?? string.Empty).Trim()))
            {
                FindFirstFocus(scope);

                return;
            }

            var enumerator = new VisualTreeEnumerator(this);
            while (enumerator.MoveNext())
            {
                var current = enumerator.Current;
                if (!(current is FrameworkElement frameworkElement) || frameworkElement.Name != propertyName)
                {
                    continue;
                }

                FocusManager.SetFocusedElement(scope, frameworkElement);

                return;
            }

            FocusManager.SetFocusedElement(scope, this);
        }

        /// <summary>
        /// Takes the first DevExpress BaseEdit in visual-tree order that is enabled and not
        /// read-only and focuses it. When it is a text editor, all its text is selected, so typing
        /// replaces the value. If no editor qualifies, focus is left unchanged.
        /// </summary>
        private void FindFirstFocus(DependencyObject scope)
        {
            var enumerator = new VisualTreeEnumerator(this);
            while (enumerator.MoveNext())
            {
                var current = enumerator.Current;
                if (!(current is BaseEdit baseEdit) || baseEdit.IsReadOnly || !baseEdit.IsEnabled)
                {
                    continue;
                }

                FocusManager.SetFocusedElement(scope, baseEdit);

                if (current is TextEditBase textEditBase)
                {
                    textEditBase.SelectAll();
                }

                break;
            }
        }
    }
}
