/*
 * Strategy contract for menu actions with the same shape as IMenuActionCommandHandlerStrategy:
 * CanHandle selects an implementation by MenuNodeId, and Handle performs the action using the
 * supplied container scope.
 */
using Meldemex.Core.Container;
using Meldemex.Ui.Core.Controls.Buttons;
using Meldemex.Ui.Core.MVVM;
using Ixrorio.DataViewer.Screens.Shell;
using Ixrorio.DataViewer.Ui.Core;
using Ixrorio.DataViewer.Domain.Security;
using Ixrorio.DataViewer.License;

namespace Ixrorio.DataViewer.Menu.MenuActions
{
    public interface IMenuActionCommandStrategy
    {
        bool CanHandle(MenuNodeId menuNodeId);
        void Handle(MenuNodeId menuNodeId, IContainer createScope);
    }
}
