/*
 * Declares the same retrieval method as IInstalledSortGuidsProvider, without its Initialize step.
 */
namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.SortThemes.SortGuids
{
    public interface ISortGuidsProvider
    {
        SortWithGuid[] GetAllSortWithGuids();
    }
}
