/*
 * Lists attribute names and reads one named attribute's value from a MetaLayoutThemesItem as an
 * untyped object.
 */
namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.DataEntryLayoutTheme
{
    public interface IMetaLayoutThemesItemTypeInfoProvider
    {
        string[] GetAttributeNames();
        object GetAttributeValue(MetaLayoutThemesItem metaModulesItem, string attribute);
    }
}
