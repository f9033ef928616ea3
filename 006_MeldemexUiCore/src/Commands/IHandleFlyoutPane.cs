/*
 * Contract for the host of flyouts: it shows a view model for a menu item and closes the flyout.
 */
namespace Meldemex.Ui.Core.Commands
{
    using Meldemex.Ui.Core.Controls.Buttons;

    public interface IHandleFlyoutPane
    {
        void HandleFlyout(INotifyOfFlyoutMenuItem item, IFlyoutViewModel screen);
        void HandleCloseFlyout();
    }
}
