/*
 * Callback contract raised so that a related menu item learns about a close.
 */
using Meldemex.Ui.Core.Controls.Buttons;
using Meldemex.Ui.Core.MVVM;

namespace Ixrorio.DataViewer.Menu
{
    public interface INotifyRelatedMenuItemWhenClosed
    {
        void Notify();
    }
}
