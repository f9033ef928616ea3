/*
 * Puts a filter into the grid cache only if none is stored there yet. It stores the result of
 * _objectSerializer.Copy on the given filter, or a new empty FilterData when the filter is null,
 * and it leaves an existing entry untouched.
 */
using Meldemex.Core.Collections;
using Meldemex.Core.Serialization;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Core.Matrix;

namespace Ixrorio.Core.MatrixGeneration
{
    public class FilterDataResolver : IFilterDataResolver
    {
        private readonly IObjectSerializer _objectSerializer;

        public FilterDataResolver(IObjectSerializer objectSerializer)
        {
            _objectSerializer = objectSerializer;
        }

        public void ResolveFilterData(FilterData filterData, IMatrixGridCache matrixGridCache)
        {
            if (!matrixGridCache.Has<FilterData>())
            {
                matrixGridCache.Set(filterData == null ? new FilterData() : _objectSerializer.Copy(filterData));
            }
        }
    }
}
