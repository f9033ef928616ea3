/*
 * Names the two modes of an editable combo box: select and edit.
 */
namespace Meldemex.Ui.Core.Controls.ComboBox
{
    public enum EditableComboBoxMode
    {
        SelectMode,
        EditMode
    }
}
