/*
 * Names the File_SelectROW item from the currently selected ROW. It uses select_xxx_menuitem
 * formatted with that ROW, or the plain select_row_menuitem text when nothing is selected.
 */
using Meldemex.Core.Container;
using Meldemex.Core.Localization;
using Ixrorio.Metadata.SystemOptions;

namespace Ixrorio.Metadata.Security.Menu.MenuNameStrategies
{
    public class SelectROWsMenuNameStrategy : IMenuNameStrategy
    {
        private readonly ILocalizedStrings _localizedStrings;
        private readonly IFactory<IGeneralHelperOptions> _generalHelperOptionsFactory;

        public SelectROWsMenuNameStrategy(ILocalizedStrings localizedStrings, IFactory<IGeneralHelperOptions> generalHelperOptionsFactory)
        {
            _localizedStrings = localizedStrings;
            _generalHelperOptionsFactory = generalHelperOptionsFactory;
        }

        public bool CanHandle(MenuNodeLevel menuNodeLevel)
        {
            return menuNodeLevel == MenuNodeLevel.File_SelectROW;
        }

        public string Create(IMenuHierarchyNode node, IMenuModelCreateContext parentContext, string nameToLocalize, bool isUserEnteredName)
        {
            // Unlike the other ROW strategies, which hold one options instance from construction,
            // this one gets the options from the factory on each call. The selection is therefore
            // read from whatever instance the factory returns at naming time.
            var generalHelperOptions = _generalHelperOptionsFactory.Create();
            return generalHelperOptions.SelectedROW != null
                ? _localizedStrings.GetWithArgsAsLiterals("select_xxx_menuitem",
                    generalHelperOptions.SelectedROW)
                : _localizedStrings["select_row_menuitem"];
        }
    }
}
