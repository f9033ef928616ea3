/*
 * Runs compiled DSL expressions and answers the lookups they make through ExpressionContext.
 * Execute wraps the scope and the owning property key in a new context and invokes the delegate.
 * Field reads, object variables, the current time and localized text then come back here. Field
 * and variable lookups take their data and strategies from the expression scope.
 */
using System;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Extensions;
using Meldemex.Core.Localization;
using Ixrorio.Core;
using Ixrorio.Core.Dsl;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.Dsl.DslVariableStrategies;
using Ixrorio.Metadata.MetaProperties;

namespace Ixrorio.Metadata.Dsl
{
    [ExcludeFromScan]
    public class ExpressionContextService : IExpressionContextService
    {
        private readonly ILocalizedStrings _localizedStrings;
        private readonly Meldemex.Core.Services.ICurrentDateTime _currentDateTime;

        public ExpressionContextService(ILocalizedStrings localizedStrings, Meldemex.Core.Services.ICurrentDateTime currentDateTime)
        {
            _localizedStrings = localizedStrings;
            _currentDateTime = currentDateTime;
        }
        
        public object Execute(Func<IExpressionContext, object> expr, IExpressionScope expressionScope, MetaPropertyKey keyForThisDslToken)
        {
            var expressionContext = new ExpressionContext(keyForThisDslToken, this, expressionScope);
            return expr(expressionContext);
        }

        public object GetFieldValue(string owner, string property, string trait, IExpressionScope expressionScope)
        {
            
            // The Value trait is read from the current matrix in scope; any other trait comes from
            // the flattened meta property attributes.
            if (trait == "Value")
            {
                var matrixPropertyKey = new MatrixProperty(owner, property, trait);
                return expressionScope.Get<IMatrixScope>().GetValue(matrixPropertyKey);
            }

            var attr = expressionScope.Get<IFlattenMetaPropertiesProvider>()
                .GetAttribute(owner, property, trait);


            // An attribute with a value expression is evaluated in the same scope; otherwise its
            // stored value is returned.
            return attr.ValueExpression == null
                ? attr.Value
                : attr.ValueExpression.Value(expressionScope);
        }

        public DateTime GetCurrentDateTime()
        {
            return _currentDateTime.Now();
        }
        public object GetObjectVariableValue(string objectName, string variableName, string parent, string property, IExpressionScope expressionScope)
        {
            // The first strategy in scope that claims the object name wins, so registration order
            // decides ties; the built-in names are checked only when no strategy claims it.
            var allStrategies = expressionScope.GetAll<IDslVariableResolverStrategy>();
            var dslResolverStrategy = allStrategies.FirstOrDefault(x => x.CanResolve(objectName));

            if (dslResolverStrategy != null)
            {
                return dslResolverStrategy.ResolveVariableValue(objectName, variableName, expressionScope);
            }

            switch (objectName)
            {
                // $this reads the Value trait of the property that owns the expression, so a token
                // under parent P and property Q reads P.Q.Value.
                case "this":
                    if (parent == null || property == null)
                    {
                        throw new IxrorioException("Property Key is null in an expression that has $this");
                    }
                    return GetFieldValue(parent, property, "Value", expressionScope);
                default:
                    throw new IxrorioException("Object Name not supported");

            }
        }

        public object GetLocalizedString(string key, params object[] values)
        {
            // The localized text for the key is formatted with the supplied values.
            return _localizedStrings[key].FormatWith(values);
        }
    }
}
