namespace Meldemex.Ui.Core.Controls.ComboBox
{
    /// <summary>
    /// Item of an EditableComboBox; its text is what the combo box shows and what edit mode copies
    /// into the text box (through ToString).
    /// </summary>
    public class EditableComboBoxListViewModel
    {
        public string Text { get; set; }

        public override string ToString()
        {
            return Text ?? string.Empty;
        }
    }
}
