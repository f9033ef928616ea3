/*
 * Wraps an operator array fixed at construction; the private setter blocks reassignment, but the
 * array is kept as given and not copied.
 */
using Ixrorio.Contracts.Query.Filters.Primitives;

namespace Ixrorio.Contracts.Query.Filters.Results
{
    public class FilterOperatorsResult
    {
        public FilterOperatorsResult(FilterOperatorData[] filterOperators)
        {
            this.FilterOperators = filterOperators;
        }

        public FilterOperatorData[] FilterOperators { get; private set; }
    }
}
