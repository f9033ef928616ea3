/*
 * Compiles a filter, given as serialized text or as FilterData, into an expression with its
 * dependencies.
 */
using Ixrorio.Contracts.Query.Filters.Primitives;

namespace Ixrorio.Metadata.FilterExpressions
{
    public interface IFilterExpressionCompiler
    {
        FilterExpressionAndDependencies CompileFilterExpression(string serializedFilterData);
        FilterExpressionAndDependencies CompileFilterExpression(FilterData filterData);
    }
}
