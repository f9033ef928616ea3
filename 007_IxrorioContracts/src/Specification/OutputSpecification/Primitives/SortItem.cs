using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives
{
    /// <summary>
    /// One sort key: the property and its direction.
    /// </summary>
    public class SortItem
    {
        public MetaPropertyKey MetaPropertyKey { get; set; }
        public OrderBy SortOrder { get; set; }
    }
}
