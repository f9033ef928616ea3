using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives.OutputOptions
{
    /// <summary>
    /// One key of a flattened sort. IsDate marks a date key, to which SortDateFirstMode applies.
    /// </summary>
    public class FlattenedSortItem
    {
        public FlattenedSortItem(MetaPropertyKey metaPropertyKey, OrderBy sortOrder, bool isDate, SortDateFirst sortDateFirstMode)
        {
            MetaPropertyKey = metaPropertyKey;
            SortOrder = sortOrder;
            IsDate = isDate;
            SortDateFirstMode = sortDateFirstMode;
        }

        public MetaPropertyKey MetaPropertyKey { get; private set; }
        public OrderBy SortOrder { get; private set; }
        public bool IsDate { get; private set; }
        public SortDateFirst SortDateFirstMode { get; private set; }
    }
}
