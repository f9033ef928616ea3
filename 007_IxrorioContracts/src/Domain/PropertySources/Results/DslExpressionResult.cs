namespace Ixrorio.Contracts.Domain.PropertySources.Results
{
    /// <summary>
    /// Contains the created, modified or retrieved DSL expression.
    /// </summary>
    public class DslExpressionResult
    {
        /// <summary>
        /// The value is stored unchanged and cannot be replaced after construction.
        /// </summary>
        public DslExpressionResult(string dslExpression)
        {
            DslExpression=dslExpression;
        }

        public string DslExpression { get; private set; }
    }
}
