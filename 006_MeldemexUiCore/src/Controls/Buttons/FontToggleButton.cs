namespace Meldemex.Ui.Core.Controls.Buttons
{
    /// <summary>
    /// Toggle button of the grid's search (DataViewerDynaGrid.xaml); its look comes from the theme.
    /// </summary>
    public class FontToggleButton : System.Windows.Controls.Primitives.ToggleButton
    {
    }
}
