/*
 * Produces a cell tooltip by sending the property's OutputExpression in a GetUserExpressionQuery
 * through the scope's query executor and returning the result's UserExpression. Properties without
 * an output expression get a null tooltip.
 */
using Meldemex.Core.Container;
using Meldemex.Core.Queries;
using Ixrorio.Contracts.Domain.PropertySources.Queries;
using Ixrorio.Contracts.Domain.PropertySources.Results;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;
using Meldemex.Core.Extensions;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions
{
    public static class TooltipExpressions
    {

        public static string Tooltip(IPropertyModel key, IExpressionScope s)
        {
            // Only null is filtered; an empty expression still goes to the query.
            if (key.OutputExpression is null)
            {
                return null;
            }

            return GetUserExpression(s, key.OutputExpression);
        }

        /// <summary>
        /// Runs the query on every call; nothing here caches the result.
        /// </summary>
        private static string GetUserExpression(IExpressionScope s, string dslExpression)
        {
            var queryExecutor = s.Get<IQueryExecutor>();
            var getUserExpressionQuery = new GetUserExpressionQuery {
                DslExpression = dslExpression
            };
            return queryExecutor.Execute<GetUserExpressionQuery, UserExpressionResult>(getUserExpressionQuery).UserExpression;
        }
    }
}
