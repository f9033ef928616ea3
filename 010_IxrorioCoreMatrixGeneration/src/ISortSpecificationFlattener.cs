/*
 * Turns a sort specification context into a FlattenedSort, taking the given SortDateFirst mode
 * into account.
 */
using Ixrorio.Contracts.Specification.OutputSpecification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.OutputOptions;

namespace Ixrorio.Core.MatrixGeneration
{
    public interface ISortSpecificationFlattener
    {
        FlattenedSort ToFlattenedSort(ISortSpecificationContext sortSpec, SortDateFirst sortDateFirstMode);
    }
}
