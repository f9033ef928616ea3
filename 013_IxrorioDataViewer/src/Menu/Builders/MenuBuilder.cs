/*
 * Turns the menu node tree into trees of MenuItemViewModel for three groups of roots: ordinary
 * menu items, menu buttons and invisible items, as the level config sorts them. Each public call
 * builds a fresh node tree from a new model builder. It keeps the roots that pass the level
 * filters and the access check, then walks each kept root depth-first. On the way it gives each
 * item its localized display name and adds separators between children where the config asks for
 * one. At every depth, children the user may not access are dropped together with their subtrees.
 */
using System;
using Meldemex.Core.Container;
using Meldemex.Core.Localization;
using Caliburn.Micro;
using Ixrorio.DataViewer.Domain.Security;
using Ixrorio.DataViewer.Menu.Configuration;

namespace Ixrorio.DataViewer.Menu.Builders
{
    public class MenuBuilder : IMenuBuilder
    {
        readonly IFactory<IMenuModelBuilder> _menuModelBuilderFactory;
        readonly IMenuNodeLevelConfig _menuNodeLevelConfig;
        readonly IFactory<MenuItemViewModel> _menuItemViewModelFactory;
        readonly IMenuAccessSecurityResolver _menuAccessSecurityResolver;
        readonly IUserProfileModel _userProfileModel;
        readonly ILocalizedStrings _localizedStrings;

		public MenuBuilder(IFactory<IMenuModelBuilder> menuModelBuilderFactory, IMenuNodeLevelConfig menuNodeLevelConfig, IFactory<MenuItemViewModel> menuItemViewModelFactory, IMenuAccessSecurityResolver menuAccessSecurityResolver, IUserProfileModel userProfileModel, ILocalizedStrings localizedStrings)
        {
            _menuModelBuilderFactory = menuModelBuilderFactory;
            _menuNodeLevelConfig = menuNodeLevelConfig;
            _menuItemViewModelFactory = menuItemViewModelFactory;
            _menuAccessSecurityResolver = menuAccessSecurityResolver;
            _userProfileModel = userProfileModel;
            _localizedStrings = localizedStrings;
        }

        public System.Collections.Generic.IEnumerable<MenuItemViewModel> GetMenuItems()
        {
            var rootNodes = _menuModelBuilderFactory.Create().BuildRootNodes();
            // Ordinary items are roots that are neither menu buttons nor invisible and that the
            // current user may access.
            var filteredNodes = System.Linq.Enumerable.Where(rootNodes, x => !_menuNodeLevelConfig.IsMenuButton(x.MenuNodeId.MenuNodeLevel) && !_menuNodeLevelConfig.Invisible(x.MenuNodeId.MenuNodeLevel) && CanProcess(x));
            var menuItemViewModels = new System.Collections.Generic.List<MenuItemViewModel>();

            foreach (var filteredNode in filteredNodes)
            {
                // A root item never gets a leading separator: the pending check always returns
                // false, and there is no previous sibling.
                ProcessRecursive(null, filteredNode, menuItemViewModels, () => false, null);
            }

            return menuItemViewModels.ToArray();
        }

        public System.Collections.Generic.IEnumerable<MenuItemViewModel> GetMenuButtonItems()
        {
            var rootNodes = _menuModelBuilderFactory.Create().BuildRootNodes();
            // Menu buttons are roots flagged as buttons that are not invisible and that pass the
            // access check.
            var filteredNodes = System.Linq.Enumerable.Where(rootNodes, x => _menuNodeLevelConfig.IsMenuButton(x.MenuNodeId.MenuNodeLevel) && !_menuNodeLevelConfig.Invisible(x.MenuNodeId.MenuNodeLevel) && CanProcess(x));
            var menuItemViewModels = new System.Collections.Generic.List<MenuItemViewModel>();

            foreach (var filteredNode in filteredNodes)
            {
                ProcessRecursive(null, filteredNode, menuItemViewModels, () => false, null);
            }

            return menuItemViewModels.ToArray();
        }

        public System.Collections.Generic.IEnumerable<MenuItemViewModel> GetInvisibleMenuItems()
        {
            var rootNodes = _menuModelBuilderFactory.Create().BuildRootNodes();
            // Invisible roots are taken whether or not they are also flagged as menu buttons.
            var filteredNodes = System.Linq.Enumerable.Where(rootNodes, x => _menuNodeLevelConfig.Invisible(x.MenuNodeId.MenuNodeLevel) && CanProcess(x));
            var menuItemViewModels = new System.Collections.Generic.List<MenuItemViewModel>();
            foreach (var filteredNode in filteredNodes)
            {
                ProcessRecursive(null, filteredNode, menuItemViewModels, () => false, null);
            }

            return menuItemViewModels.ToArray();
        }

        /// <summary>
        /// Levels marked not securable pass without asking the resolver. Every other level needs
        /// the resolver to grant the current user profile access to that node id.
        /// </summary>
        bool CanProcess(IMenuNode menuNode)
        {
            var menuNodeId = menuNode.MenuNodeId;
            if (_menuNodeLevelConfig.IsNotSecurable(menuNodeId.MenuNodeLevel))
                return true;
            return _menuAccessSecurityResolver.HasAccess(_userProfileModel, menuNodeId);
        }

        /// <summary>
        /// Appends a view model for menuNode to parentCollection, then recurses into its accessible
        /// children to fill the new item's Items. separatorPending reports whether the config wants
        /// a separator before this node's level.
        /// </summary>
        void ProcessRecursive(IMenuNode parentNode, IMenuNode menuNode, System.Collections.Generic.ICollection<MenuItemViewModel> parentCollection, Func<bool> separatorPending, IMenuNode previousSibling)
        {
            var menuNodeLevel = menuNode.MenuNodeId.MenuNodeLevel;

            // A separator is added only when one is requested, the collection already holds an
            // item, and that last item is not itself a separator. So a first child never gets one,
            // and two separators never stack.
            if (separatorPending.Invoke() && parentCollection.Count > 0 && !System.Linq.Enumerable.Last(parentCollection).IsSeparator)
            {
                // No separator is added when the previous sibling has the same level as this node.
                if (previousSibling == null || (previousSibling.MenuNodeId.MenuNodeLevel != menuNodeLevel))
                {
                    parentCollection.Add(new SeperatorMenuItemViewModel(null));
                }
            }

            var menuItemViewModel = _menuItemViewModelFactory.Create(x => x.Set(menuNode.MenuNodeId));
            // The lookup key is the node's text in lower case. MenuNode.ToString returns its short
            // name, so the node for File_Exit is named Exit and looks up "exit".
            menuItemViewModel.DisplayName = _localizedStrings[menuNode.ToString().ToLower()];
            // Items is created before recursion so the children have a collection to be appended
            // to.
            menuItemViewModel.Items = new BindableCollection<MenuItemViewModel>();
            parentCollection.Add(menuItemViewModel);

            IMenuNode previousMenuNode = null;
            // Children are filtered through CanProcess and copied to an array before recursing. An
            // inaccessible child is skipped together with everything below it.
            foreach (var node in System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Where(menuNode.GetChildren(), CanProcess)))
            {
                var childLevel = node.MenuNodeId.MenuNodeLevel;
                // childLevel is captured on each pass, so the closure checks the separator rule
                // for this child's own level.
                ProcessRecursive(menuNode, node, menuItemViewModel.Items, () => _menuNodeLevelConfig.HasSeparatorBefore(childLevel), previousMenuNode);
                previousMenuNode = node;
            }
        }
    }
}
