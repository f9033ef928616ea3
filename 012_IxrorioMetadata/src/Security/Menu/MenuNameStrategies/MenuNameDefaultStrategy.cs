/*
 * Fallback naming that accepts every level and looks up a localized key built from the node's
 * name.
 */
using Meldemex.Core.Extensions;
using Meldemex.Core.Helpers;
using Meldemex.Core.Localization;

namespace Ixrorio.Metadata.Security.Menu.MenuNameStrategies
{
    public class MenuNameDefaultStrategy : IMenuNameStrategy, IDefaultStrategy
    {
        private readonly ILocalizedStrings _localizedStrings;

        public MenuNameDefaultStrategy(ILocalizedStrings localizedStrings)
        {
            _localizedStrings = localizedStrings;
        }

        public bool CanHandle(MenuNodeLevel menuNodeLevel)
        {
            // It accepts every level, so any selection that takes the first strategy able to
            // handle a level would pick this one over a more specific strategy.
            return true;
        }

        public string Create(IMenuHierarchyNode node, IMenuModelCreateContext parentContext, string nameToLocalize, bool isUserEnteredName)
        {
            // The key is "menu_" followed by the node name as converted by LowerCaseUnderscore.
            return _localizedStrings["menu_" + (node.Name).LowerCaseUnderscore()];
        }
    }
}
