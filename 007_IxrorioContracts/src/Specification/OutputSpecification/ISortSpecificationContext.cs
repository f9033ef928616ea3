/*
 * A named sort setup with its mode, sort items and groups; of these, only Name can be set.
 */
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Contracts.Specification.OutputSpecification
{
    public interface ISortSpecificationContext
    {
        string Name { get; set; }
        SortByMode SortByMode { get; }
        SortItem[] Content { get; }
        SortGroup[] Groups { get; }
    }
}
