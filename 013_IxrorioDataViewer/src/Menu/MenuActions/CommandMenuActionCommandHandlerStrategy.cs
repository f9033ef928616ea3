/*
 * A menu action handler that passes work to whichever command strategy claims the node id. The
 * check and the handling call each create their own chooser from the factory. Handle passes the
 * node id and the container scope on to the chosen strategy.
 */
using Meldemex.Core.Container;
using Meldemex.Core.Helpers;

namespace Ixrorio.DataViewer.Menu.MenuActions
{
    public class CommandMenuActionCommandHandlerStrategy : IMenuActionCommandHandlerStrategy
    {
        readonly IFactory<IStrategyChooser<IMenuActionCommandStrategy>> _menuActionCommandStrategyFactory;

        public CommandMenuActionCommandHandlerStrategy(IFactory<IStrategyChooser<IMenuActionCommandStrategy>> menuActionCommandStrategyFactory)
        {
            _menuActionCommandStrategyFactory = menuActionCommandStrategyFactory;
        }

        public bool CanHandle(MenuNodeId menuNodeId)
        {
            return _menuActionCommandStrategyFactory.Create().HasChoice(x => x.CanHandle(menuNodeId));
        }

        public void Handle(MenuNodeId menuNodeId, IContainer createScope)
        {
            var strategy = _menuActionCommandStrategyFactory.Create().Choose(x => x.CanHandle(menuNodeId));
            strategy.Handle(menuNodeId, createScope);
        }
    }
}
