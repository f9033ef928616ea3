/*
 * Fallback menu action handler, marked as the default strategy. It claims every node id and only
 * shows an error naming the node that has no handler, for example "No handler for Help_About".
 */
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Meldemex.Core.Helpers;
using Meldemex.Ui.Core.MVVM;

namespace Ixrorio.DataViewer.Menu.MenuActions
{
    public class NullMenuActionCommandHandlerStrategy : IMenuActionCommandHandlerStrategy, IDefaultStrategy
    {
        readonly IMessageBoxManager _messageBoxManager;

        public NullMenuActionCommandHandlerStrategy(IMessageBoxManager messageBoxManager)
        {
            _messageBoxManager = messageBoxManager;
        }

        public bool CanHandle(MenuNodeId menuNodeId)
        {
            return true;
        }

        public void Handle(MenuNodeId menuNodeId, IContainer createScope)
        {
            _messageBoxManager.ShowError("No handler for {0}".FormatWith(menuNodeId.ToString()));
        }
    }
}
