/*
 * Names the DataEntry_EditROWDetail item from the ROW currently selected in the general helper
 * options, and falls back to a fixed text when none is selected.
 */
using Meldemex.Core.Localization;
using Ixrorio.Metadata.SystemOptions;

namespace Ixrorio.Metadata.Security.Menu.MenuNameStrategies
{
    public class EditROWDetailMenuNameStrategy : IMenuNameStrategy
    {
        private readonly IGeneralHelperOptions _generalHelperOptions;
        private readonly ILocalizedStrings _localizedStrings;

        public EditROWDetailMenuNameStrategy(ILocalizedStrings localizedStrings,
            IGeneralHelperOptions generalHelperOptions)
        {
            _localizedStrings = localizedStrings;
            _generalHelperOptions = generalHelperOptions;
        }

        public bool CanHandle(MenuNodeLevel menuNodeLevel)
        {
            return menuNodeLevel == MenuNodeLevel.DataEntry_EditROWDetail;
        }

        public string Create(IMenuHierarchyNode node, IMenuModelCreateContext parentContext, string nameToLocalize, bool isUserEnteredName)
        {
            // For example, with SelectedROW "X" the name is edit_xxx_detail_menuitem formatted
            // with X; with null, edit_row_detail_menu_item is used unformatted. The options
            // instance is held from construction, but SelectedROW is read anew on each call.
            return _generalHelperOptions.SelectedROW != null
                ? _localizedStrings.GetWithArgsAsLiterals("edit_xxx_detail_menuitem", _generalHelperOptions.SelectedROW)
                : _localizedStrings["edit_row_detail_menu_item"];
        }
    }
}
