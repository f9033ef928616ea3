/*
 * Command strategy for the File_Exit level. It claims only that level and asks the shell
 * navigator, resolved from the given container scope, to run its exit command.
 */
using Meldemex.Core.Container;
using Ixrorio.DataViewer.Menu.Configuration;
using Ixrorio.DataViewer.Screens.Shell;

namespace Ixrorio.DataViewer.Menu.MenuActions
{
    public class FileExitMenuActionCommandStrategy : IMenuActionCommandStrategy
    {
        public bool CanHandle(MenuNodeId menuNodeId)
        {
            return (menuNodeId.MenuNodeLevel == MenuNodeLevel.File_Exit);
        }

        public void Handle(MenuNodeId menuNodeId, IContainer createScope)
        {
            createScope.Get<IShellScreenNavigator>().ExitCommand();
        }
    }
}
