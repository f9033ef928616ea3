namespace Ixrorio.Contracts.Domain.PropertySources.Results
{
    /// <summary>
    /// Simple (flat) DSL expression model to support simple (flat) UI expressions
    /// </summary>
    public class SimpleUiDslExpressionResult
    {
        /// <summary>
        /// A flat left, operator, right form of an expression. IsSimpleExpression marks whether
        /// that form applies.
        /// </summary>
        public string Left { get; set; }
        public string Right { get; set; }
        public string Operator { get; set; }
        public bool IsSimpleExpression { get; set; }
    }
}
