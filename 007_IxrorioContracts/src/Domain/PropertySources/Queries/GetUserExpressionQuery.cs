namespace Ixrorio.Contracts.Domain.PropertySources.Queries
{
    /// <summary>
    /// Retrieve a User expression which represents a dsl expression that is tied to a DyanForm/Layout.
    /// </summary>
    public class GetUserExpressionQuery
    {
        /// <summary>
        /// The reverse direction: a DSL expression in, its user expression out.
        /// </summary>
        public string DslExpression { get; set; }
    }
}
