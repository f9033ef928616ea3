/*
 * Pairs an Initialize step with a read that returns MetaPromptThemesItem entries as an array.
 */
namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.PromptThemes
{
    public interface IInstalledMetaPromptThemesItemsDataLoader
    {
               MetaPromptThemesItem[] GetMetaPromptThemesItems();
               void Initialize();
    }
}
