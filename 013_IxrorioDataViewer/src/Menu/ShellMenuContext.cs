/*
 * Carries one menu node id as the shell menu context. It is marked to be excluded from container
 * scanning.
 */
using Meldemex.Core.Container.Scanning;

namespace Ixrorio.DataViewer.Menu
{
    [ExcludeFromScan]
    public class ShellMenuContext : IShellMenuContext
    {
        public ShellMenuContext(MenuNodeId menuNodeId)
        {
            MenuNodeId = menuNodeId;
        }

        public MenuNodeId MenuNodeId { get; private set; }
    }
}
