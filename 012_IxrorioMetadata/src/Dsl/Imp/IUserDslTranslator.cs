/*
 * Converts DSL text to the expression text users see, and back.
 */
using Ixrorio.Contracts.Metadata;
using Ixrorio.Core.Dsl.ExpressionTranslation;

namespace Ixrorio.Metadata.Dsl.Imp
{
    public interface IUserDslTranslator
    {
        string ToUserExpression(string dslExpression);
        /// <summary>
        /// The limiting criteria default to null, so callers may omit them.
        /// </summary>
        DslTranslationResult ToDsl(string uiExpression, PropertyKeyLimitingCriteria propertyKeyLimitingCriteria = null);
    }
}
