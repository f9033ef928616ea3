namespace Ixrorio.Contracts.Domain.PropertySources.Results
{
    /// <summary>
    /// Contains the retrieved user expression.
    /// </summary>
    public class UserExpressionResult
    {
        /// <summary>
        /// Immutable after construction; null is stored as given.
        /// </summary>
        public UserExpressionResult(string userExpression)
        {
            UserExpression = userExpression;
        }

        public string UserExpression { get; private set; }
    }
}
