/*
 * Builds a filter DSL expression string from structured filter data.
 */
using Ixrorio.Contracts.Query.Filters.Primitives;

namespace Ixrorio.Metadata.FilterExpressions
{
    public interface IFilterDslExpressionBuilder
    {
        string BuildFilterDslExpression(FilterData filterData);
    }
}
