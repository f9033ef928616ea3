namespace Ixrorio.Contracts.Domain.PropertySources.Queries
{
    /// <summary>
    /// Omits unecessary wrapping of DSL translated expressions that came from UserExpressions that were flat
    /// </summary>
    public class GetSimpleUiDslExpressionQuery
    {
        /// <summary>
        /// Input is a DSL expression that was translated from a flat user expression.
        /// </summary>
        public string DslExpression { get; set; }
    }
}
