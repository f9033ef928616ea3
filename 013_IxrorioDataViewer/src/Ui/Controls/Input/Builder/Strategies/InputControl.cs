/*
 * Hosts one dynamic input, with the DynaInput it is built with as its DataContext, and exposes
 * dependency properties that a template can use to lay out and style the label, required marker
 * and editor. Key presses become a MatrixRowNotifyHandleKeyDown sent to the matrix row of the
 * nearest ancestor implementing IHaveBindingRow, and the row's handler decides whether the event
 * counts as handled. Both key entry points go through DataGridKeyDown; the preview entry passes on
 * only Delete.
 */
namespace Ixrorio.DataViewer.Ui.Controls.Input.Builder.Strategies
{
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using Meldemex.Ui.Core.Extensions;
    using Ixrorio.Contracts.Metadata;
    using Ixrorio.Core.Primitives;
    using Ixrorio.DataViewer.Ui.Controls.Input;
    using Ixrorio.DataViewer.Ui.Core.Matrix;
    using Ixrorio.DataViewer.Ui.Services.Matrix.Rows;

    public class InputControl : Control, IInputControl
    {
        public static readonly DependencyProperty InputOrientationProperty;
        public static readonly DependencyProperty InputHorizontalAlignmentProperty;
        public static readonly DependencyProperty InputVerticalAlignmentProperty;
        public static readonly DependencyProperty ShowLabelProperty;
        public static readonly DependencyProperty ShowRequiredProperty;
        public static readonly DependencyProperty InputBorderBrushProperty;
        public static readonly DependencyProperty InputBorderThicknessProperty;
        public static readonly DependencyProperty InputBackgroundProperty;

        /// <summary>
        /// Registers the properties with these defaults: horizontal orientation, right-aligned and
        /// vertically stretched input, label shown and required marker hidden. The border brush is
        /// black but its thickness is zero, so no border is drawn until a thickness is set. The
        /// background is transparent.
        /// </summary>
        static InputControl()
        {
            InputOrientationProperty = DependencyProperty.Register("InputOrientation", typeof(Orientation), typeof(InputControl), new UIPropertyMetadata(Orientation.Horizontal));
            InputHorizontalAlignmentProperty = DependencyProperty.Register("InputHorizontalAlignment", typeof(HorizontalAlignment), typeof(InputControl), new UIPropertyMetadata(HorizontalAlignment.Right));
            InputVerticalAlignmentProperty = DependencyProperty.Register("InputVerticalAlignment", typeof(VerticalAlignment), typeof(InputControl), new UIPropertyMetadata(VerticalAlignment.Stretch));
            ShowLabelProperty = DependencyProperty.Register("ShowLabel", typeof(bool), typeof(InputControl), new UIPropertyMetadata(true));
            ShowRequiredProperty = DependencyProperty.Register("ShowRequired", typeof(bool), typeof(InputControl), new UIPropertyMetadata(false));
            InputBorderBrushProperty = DependencyProperty.Register("InputBorderBrush", typeof(Brush), typeof(InputControl), new UIPropertyMetadata(Brushes.Black));
            InputBorderThicknessProperty = DependencyProperty.Register("InputBorderThickness", typeof(Thickness), typeof(InputControl), new UIPropertyMetadata(new Thickness(0)));
            InputBackgroundProperty = DependencyProperty.Register("InputBackground", typeof(Brush), typeof(InputControl), new UIPropertyMetadata(Brushes.Transparent));
        }

        /// <summary>
        /// The DynaInput becomes the DataContext, which DataGridKeyDown later casts back to read
        /// the column's property key.
        /// </summary>
        public InputControl(DynaInput dynaInput)
        {
            DataContext = dynaInput;
        }

        public Orientation InputOrientation
        {
            get { return (Orientation)GetValue(InputOrientationProperty); }
            set { SetValue(InputOrientationProperty, value); }
        }

        public HorizontalAlignment InputHorizontalAlignment
        {
            get { return (HorizontalAlignment)GetValue(InputHorizontalAlignmentProperty); }
            set { SetValue(InputHorizontalAlignmentProperty, value); }
        }

        public VerticalAlignment InputVerticalAlignment
        {
            get { return (VerticalAlignment)GetValue(InputVerticalAlignmentProperty); }
            set { SetValue(InputVerticalAlignmentProperty, value); }
        }

        public bool ShowLabel
        {
            get { return (bool)GetValue(ShowLabelProperty); }
            set { SetValue(ShowLabelProperty, value); }
        }

        public bool ShowRequired
        {
            get { return (bool)GetValue(ShowRequiredProperty); }
            set { SetValue(ShowRequiredProperty, value); }
        }

        public Brush InputBorderBrush
        {
            get { return (Brush)GetValue(InputBorderBrushProperty); }
            set { SetValue(InputBorderBrushProperty, value); }
        }

        public Thickness InputBorderThickness
        {
            get { return (Thickness)GetValue(InputBorderThicknessProperty); }
            set { SetValue(InputBorderThicknessProperty, value); }
        }

        public Brush InputBackground
        {
            get { return (Brush)GetValue(InputBackgroundProperty); }
            set { SetValue(InputBackgroundProperty, value); }
        }

        public void DataGridKeyDown(KeyEventArgs e)
        {
            string userEnteredText = null;
            // Text is captured only when the key event started in a TextBox; for any other source
            // the notification carries null.
            if (e.OriginalSource is TextBox tbox)
            {
                userEnteredText = tbox.Text;
            }

            // With no IHaveBindingRow ancestor, or one whose BindingRow is null, the method
            // returns early and leaves e.Handled untouched.
            var shape = this.FindAncestor<IHaveBindingRow>();
            if (shape?.BindingRow == null)
            {
                return;
            }

            // The notification carries the column as a matrix property, the typed text, the event
            // source, the key and the modifier keys, so the row can tell Ctrl+Delete apart from
            // Delete.
            var notify = new MatrixRowNotifyHandleKeyDown((DataContext as DynaInput).PropertyKey.ToMatrixProperty(), userEnteredText, e.Source, e.Key, e.KeyboardDevice.Modifiers);
            shape.BindingRow.Row.TriggerMatrixRowNotify(notify);
            // The row's handler sets Handled on the notification, and copying it back stops
            // routing of the key event when the row consumed it.
            e.Handled = notify.Handled;
        }

        /// <summary>
        /// Only Delete is forwarded in the tunnelling phase; other keys reach the row only through
        /// InputControlKeyDown.
        /// </summary>
        public void InputControlPreviewKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                DataGridKeyDown(e);
            }
        }

        /// <summary>
        /// Forwards every key, Delete included, without filtering.
        /// </summary>
        public void InputControlKeyDown(KeyEventArgs e)
        {
            DataGridKeyDown(e);
        }
    }
}
