/*
 * Sends a chosen menu node to whichever handler strategy accepts it. HandleMenuNode builds a child
 * container scope first. Dialog-level nodes then go straight to CompleteMenuNavigation. Other
 * levels first ask the user to close all open forms, and navigate only if the user agrees and
 * every form closes. CompleteMenuNavigation marks the menu item as selected and passes the node id
 * and scope to the first strategy whose CanHandle accepts the id. The item's selection is reset to
 * false when the user declines or closing fails.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Meldemex.Core;
using Meldemex.Core.Container;
using Meldemex.Core.Helpers;
using Ixrorio.DataViewer.Menu;
using Ixrorio.DataViewer.Menu.Configuration;
using Ixrorio.DataViewer.Menu.MenuActions;
using Ixrorio.DataViewer.Screens.Viewer;
using Meldemex.Ui.Core.Extensions;
using Meldemex.Ui.Core.MVVM;
using System;
using System.Windows;

namespace Ixrorio.DataViewer.Screens.Shell
{
    public class ShellMenuActionCommandController : IShellMenuActionCommandController
    {
        /// <summary>
        /// The factory builds a fresh strategy chooser on each navigation, with the current shell
        /// navigator set into it.
        /// </summary>
        private readonly IFactory<IStrategyChooser<IMenuActionCommandHandlerStrategy>> _menuActionCommandHandlerFactory;
        private readonly IMenuNodeLevelConfig _menuNodeLevelConfig;
        private readonly IMessageBoxManager _messageBoxManager;

        private readonly IContainer _container;

        public ShellMenuActionCommandController(
            IFactory<IStrategyChooser<IMenuActionCommandHandlerStrategy>> menuActionCommandHandlerFactory,
            IMenuNodeLevelConfig menuNodeLevelConfig, IMessageBoxManager messageBoxManager, IContainer container)
        {
            _menuActionCommandHandlerFactory = menuActionCommandHandlerFactory;
            _menuNodeLevelConfig = menuNodeLevelConfig;
            _messageBoxManager = messageBoxManager;
            _container = container;
        }

        /// <summary>
        /// Builds a child container for one menu action. The same view model instance is registered
        /// both as the item selection and as the receiver of the close notification. The node id is
        /// read once and wrapped in a new ShellMenuContext.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0",
            Justification = "Closure is evaluated synchronously later")]
        private IContainer CreateScope(MenuItemViewModel menuItemViewModel, IShellScreenNavigator shellScreenNavigator,
            IRecieveViewerContext viewerContext)
        {
            MenuNodeId menuNodeId = menuItemViewModel.NodeId;

            return _container.CreateChildContainer(
                x => x
                    .Set<IShellMenuContext>(new ShellMenuContext(menuNodeId))
                    .Set<IMenuItemSelection>(menuItemViewModel)
                    .Set(shellScreenNavigator)
                    .Set<IRecieveViewerContext>(viewerContext)
                    .Set<INotifyRelatedMenuItemWhenClosed>(menuItemViewModel));
        }

        public void HandleMenuNode(MenuNodeId menuNodeId, IShellScreenNavigator shellScreenNavigator,
            IRecieveViewerContext viewerContext, MenuItemViewModel menuItemViewModel)
        {
            // The scope is built before the branch, so the deferred navigation action captures the
            // same scope whether it runs now or after the forms close.
            var createScope = CreateScope(menuItemViewModel, shellScreenNavigator, viewerContext);

            MenuNodeLevel menuNodeLevel = menuNodeId.MenuNodeLevel;

            IMenuItemSelection menuItemSelection = menuItemViewModel;

            // Dialog levels skip closing open forms: ShellViewModel.Navigate shows these screens
            // through the window manager instead of replacing Items.
            if (_menuNodeLevelConfig.IsDialog(menuNodeLevel))
            {
                CompleteMenuNavigation(menuItemSelection, menuNodeLevel, shellScreenNavigator, menuNodeId,
                    createScope);
            }
            else
            {
                // The warning appears whenever forms are open. A null Items
                // collection, or no open forms, go straight to navigation.
                if (shellScreenNavigator.Items != null &&
                    shellScreenNavigator.Items.Any(item => item != null))
                {
                    if (!_messageBoxManager.ShowWarning($"All forms will be closed.  Do you want to continue?",
                        MessageBoxButton.YesNo))
                    {
                        // Clearing the selection keeps the menu item unselected, so
                        // HandleMenuItem's IsSelected check does not block a later click on it.
                        menuItemSelection.SetSelection(false);
                        return;
                    }

                    // Neither action runs here; CloseItemsAllOrNothing invokes one of them once
                    // its close strategy has decided.
                    Action actionAfterSuccessfulClosingAll = () => CompleteMenuNavigation(menuItemSelection,
                        menuNodeLevel, shellScreenNavigator, menuNodeId, createScope);
                    Action actionAfterFailureToCloseAny = () => menuItemSelection.SetSelection(false);

                    shellScreenNavigator.CloseItemsAllOrNothing(actionAfterSuccessfulClosingAll,
                        actionAfterFailureToCloseAny);
                    return;
                }

                CompleteMenuNavigation(menuItemSelection, menuNodeLevel, shellScreenNavigator, menuNodeId,
                    createScope);
            }
        }

        private void CompleteMenuNavigation(IMenuItemSelection menuItemSelection, MenuNodeLevel menuNodeLevel,
            IShellScreenNavigator shellScreenNavigator, MenuNodeId menuNodeId, IContainer createScope)
        {
            IMenuActionCommandHandlerStrategy menuActionCommandHandlerStrategy =
                _menuActionCommandHandlerFactory.Create(
                    x => x.Set(shellScreenNavigator))
                    .Choose(x => x.CanHandle(menuNodeId));

            {
                // Selection is set before Handle runs, so while navigation is in progress
                // HandleMenuItem ignores repeated clicks on this item.
                menuItemSelection.SetSelection(true);

                menuActionCommandHandlerStrategy.Handle(menuNodeId, createScope);
            }
        }
    }
}
