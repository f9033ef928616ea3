namespace Meldemex.Ui.Core.Controls.Buttons
{
    /// <summary>
    /// Button of the exception dialog (ExceptionView.xaml); its look comes from the theme.
    /// </summary>
    public class FontButton : System.Windows.Controls.Button
    {
    }
}
