namespace Meldemex.Ui.Core.Controls.ComboBox
{
    /// <summary>
    /// Combo box that SetUpdateableComboBoxFocusBehavior focuses when it becomes enabled.
    /// </summary>
    public class UpdateableComboBox : System.Windows.Controls.ComboBox
    {
    }
}
