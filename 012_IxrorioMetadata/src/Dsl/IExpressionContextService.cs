/*
 * Runtime context for evaluated DSL expressions: reads field and object-variable values inside an
 * IExpressionScope, supplies the current time and localized strings, and runs compiled
 * expressions.
 */
using System;
using Meldemex.Core.Container;
using Ixrorio.Core.Dsl;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.Dsl
{
    public interface IExpressionContextService
    {
        object GetFieldValue(
            string owner,
            string property,
            string trait,
            IExpressionScope expressionScope);

        DateTime GetCurrentDateTime();

        object GetObjectVariableValue(
            string objectName,
            string variableName,
            string parent,
            string property,
            IExpressionScope expressionScope);

        object GetLocalizedString(
            string key,
            params object[] values);

        /// <summary>
        /// keyForThisDslToken names the meta property whose expression is being run.
        /// </summary>
        object Execute(
            Func<IExpressionContext, object> expr,
            IExpressionScope expressionScope,
            MetaPropertyKey keyForThisDslToken);
    }
}
