/*
 * Carries a caption and one filter condition: a property key, an operator and up to two argument
 * expressions. It uses MetaPropertyKey, where FilterCriterionData uses MetaPropertyKeyToken.
 */
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.Filters.Queries
{
    public class GetFilterFriendlyNameQuery
    {
        public string Caption { get; set; }
        public MetaPropertyKey FilterProperty { get; set; }
        public FilterOperator FilterOperator { get; set; }
        public FilterExpressionData ArgumentValue1 { get; set; }
        public FilterExpressionData ArgumentValue2 { get; set; }
    }
}
