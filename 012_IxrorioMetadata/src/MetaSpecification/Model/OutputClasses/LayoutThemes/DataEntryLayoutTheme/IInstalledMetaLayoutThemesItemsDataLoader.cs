
/*
 * Pairs an Initialize step with a read that returns MetaLayoutThemesItem entries as an array.
 */
namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.DataEntryLayoutTheme
{
    public interface IInstalledMetaLayoutThemesItemsDataLoader
    {
        void Initialize();
        MetaLayoutThemesItem[] GetMetaLayoutThemesItems();
    }
}
