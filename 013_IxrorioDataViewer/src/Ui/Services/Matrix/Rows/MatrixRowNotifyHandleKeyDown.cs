/*
 * Carries one key press on a matrix row: the selected column, the cell value, the sender, and the
 * key and modifiers. All of these are fixed at construction. Handled is the only property that can
 * change, and only to true through SetHandled, so once a receiver marks the key handled it stays
 * handled.
 */
using System.Windows.Input;
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Ui.Services.Matrix.Rows
{
    public class MatrixRowNotifyHandleKeyDown
    {
        public MatrixProperty SelectedColumn { get; }

        public object Source { get; }

        public object Value { get; }

        public Key KeyboardKey { get; }

        public ModifierKeys ModifierKeys { get; }

        public bool Handled { get; private set; }

        public void SetHandled()
        {
            Handled = true;
        }


        public MatrixRowNotifyHandleKeyDown(
            MatrixProperty selectedColumn,
            object value,
            object source,
            Key keyboardKey,
            ModifierKeys modifierKeys
            )
        {
            SelectedColumn = selectedColumn;
            Value = value;
            Source = source;
            KeyboardKey = keyboardKey;
            ModifierKeys = modifierKeys;
        }
    }
}
