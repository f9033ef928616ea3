/*
 * Pairs a DSL expression with the CultureInfo to convert it for; both values are fixed by the
 * constructor through private setters.
 */
using System.Globalization;

namespace Ixrorio.Contracts.Domain.PropertySources.Queries
{
    /// <summary>
    /// Transform a Dsl expression to a different culture.
    /// </summary>
    public class CultureTransformDslExpressionQuery
    {
        /// <summary>
        /// Stores both arguments as given, so a null culture is only detected by whatever consumes
        /// the query.
        /// </summary>
        public CultureTransformDslExpressionQuery(string dslExpression, CultureInfo cultureInfo)
        {
            DslExpression = dslExpression;
            CultureInfo = cultureInfo;
        }

        public string DslExpression { get; private set; }

        public CultureInfo CultureInfo { get; private set; }
    }
}
