/*
 * Lists attribute names and reads one named attribute's value from a MetaPromptThemesItem.
 */
namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.PromptThemes
{
    public interface IMetaPromptThemesItemTypeInfoProvider
    {
        string[] GetAttributeNames();
        object GetAttributeValue(MetaPromptThemesItem item, string attribute);
    }
}
