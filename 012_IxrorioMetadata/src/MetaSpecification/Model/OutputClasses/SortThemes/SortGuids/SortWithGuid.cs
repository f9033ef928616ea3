namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.SortThemes.SortGuids
{
    /// <summary>
    /// One installed sort scenario with its fixed id, as listed by InstalledSortGuidsProvider.
    /// </summary>
    public class SortWithGuid
    {
    }
}
