/*
 * Pairs a separate Initialize call with retrieval of all sort-with-guid entries.
 */
namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.SortThemes.SortGuids
{
    public interface IInstalledSortGuidsProvider
    {
        void Initialize();
        SortWithGuid[] GetAllSortWithGuids();
    }
}
