namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives.OutputOptions
{
    /// <summary>
    /// A sort specification reduced to its group keys and item keys, in priority order, for the
    /// matrix query.
    /// </summary>
    public class FlattenedSort
    {
        public FlattenedSort(FlattenedSortItem[] groups, FlattenedSortItem[] items, SortByMode sortByMode)
        {
            Groups = groups;
            Items = items;
            SortByMode = sortByMode;
        }

        public FlattenedSortItem[] Groups { get; private set; }
        public FlattenedSortItem[] Items { get; private set; }
        public SortByMode SortByMode { get; private set; }
    }
}
