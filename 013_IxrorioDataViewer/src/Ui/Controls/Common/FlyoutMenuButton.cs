using System.Windows.Controls;
using Meldemex.Ui.Core.Controls.Buttons;

namespace Ixrorio.DataViewer.Ui.Controls.Common
{
    /// <summary>
    /// Menu button that owns a flyout (About, survey settings, column chooser, sort items): the
    /// view passes it to the command, and the shell opens or closes the flyout through it.
    /// </summary>
    public class FlyoutMenuButton : Button, INotifyOfFlyoutMenuItem
    {
        private bool _isOpen;

        public void Close()
        {
            _isOpen = false;
        }

        public void Open()
        {
            _isOpen = true;
        }

        public bool IsOpen()
        {
            return _isOpen;
        }
    }
}
