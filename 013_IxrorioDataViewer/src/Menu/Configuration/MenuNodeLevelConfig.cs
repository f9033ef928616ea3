/*
 * Sets the menu rules. File, Exit and About skip the access check, Exit and About get a leading
 * separator, About opens as a dialog, and the two view levels are hidden.
 */
using Meldemex.Core.Container.Scanning;

namespace Ixrorio.DataViewer.Menu.Configuration
{
    [ExcludeFromScan]
    public class MenuNodeLevelConfig : MenuNodeLevelConfigBase, IMenuNodeLevelConfig
    {
        public MenuNodeLevelConfig()
        {
            For(MenuNodeLevel.File).NotSecurable();
            For(MenuNodeLevel.File_Exit).NotSecurable().SeparatorBefore();

            // Help is registered with no options, so it keeps the default settings and stays
            // securable.
            For(MenuNodeLevel.Help);
            For(MenuNodeLevel.Help_About).NotSecurable().IsDialog().SeparatorBefore();

            For(MenuNodeLevel.DatFileView).Invisible();
            For(MenuNodeLevel.SelectDatFileView).Invisible();
        }
    }
}
