/*
 * Strategy contract: CanHandle picks the strategy for a menu id, and Handle runs that strategy
 * within a container scope.
 */
using Meldemex.Core.Container;

namespace Ixrorio.DataViewer.Menu.MenuActions
{
    public interface IMenuActionCommandHandlerStrategy
    {
        bool CanHandle(MenuNodeId menuNodeId);
        void Handle(MenuNodeId menuNodeId, IContainer createScope);
    }
}
