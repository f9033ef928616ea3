/*
 * Contract for a menu item that opens and closes its flyout and reports whether it is open.
 */
namespace Meldemex.Ui.Core.Controls.Buttons
{
    public interface INotifyOfFlyoutMenuItem
    {
        void Close();
        void Open();
        bool IsOpen();
        object DataContext { get; }
    }
}
