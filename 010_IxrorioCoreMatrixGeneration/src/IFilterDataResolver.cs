/*
 * Resolves the given filter data with the help of a matrix grid cache and returns nothing.
 */
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Core.Matrix;

namespace Ixrorio.Core.MatrixGeneration
{
    public interface IFilterDataResolver
    {
        void ResolveFilterData(FilterData filterData, IMatrixGridCache matrixGridCache);
    }
}
