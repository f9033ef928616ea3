/*
 * Factory for menu screens; callers check CanCreate for an id before calling Create within a
 * container scope.
 */
using Meldemex.Core.Container;

namespace Ixrorio.DataViewer.Menu
{
    public interface IViewModelFromMenuItemFactory
    {
        bool CanCreate(MenuNodeId menuNodeId);
        IViewModelFromMenuItem Create(MenuNodeId menuNodeId, IContainer createScope);
    }
}
