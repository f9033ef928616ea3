/*
 * Gives DSL expressions their runtime services: matrix field values, the current time, variables
 * resolved by strategies, localized strings and new GUIDs. Field values and strategies both come
 * from the shared expression scope. That same scope is passed on to the chosen strategy, so it can
 * read further values itself.
 */
namespace Ixrorio.DataViewer.Metadata.Dsl
{
    using global::System;
    using global::System.Linq;
    using Meldemex.Core.Container;
    using Meldemex.Core.Extensions;
    using Meldemex.Core.Helpers;
    using Meldemex.Core.Localization;
    using Meldemex.Core.Services;
    using Contracts.Query.Filters.Primitives;
    using Ixrorio.Core;
    using Ixrorio.Core.Dsl;
    using Ixrorio.Core.Matrix;
    using Ixrorio.Core.Primitives;
    using Ixrorio.DataViewer.Metadata.Dsl.DslVariableStrategies;

    public class ExpressionContext : IExpressionContext
    {
        private readonly IExpressionScope _expressionScope;
        private readonly ICurrentDateTime _currentDateTime;
        private readonly ILocalizedStrings _localizedStrings;

        public ExpressionContext(IExpressionScope expressionScope, ICurrentDateTime currentDateTime, ILocalizedStrings localizedStrings)
        {
            _expressionScope = expressionScope;
            _currentDateTime = currentDateTime;
            _localizedStrings = localizedStrings;
        }

        public object GetFieldValue(string owner, string property, string trait)
        {
            // Only the exact, case-sensitive trait name "Value" is served, so "value" or any other
            // trait throws IxrorioException.
            if (trait == "Value")
            {
                var key = new MatrixProperty(owner, property, trait);
                return _expressionScope.Get<IMatrixScope>().GetValue(key);
            }
            throw new IxrorioException("Trait '{0}' not supported", trait);
        }

        public DateTime GetCurrentDateTime()
        {
            // Time comes from the injected clock service, so expressions see whatever that service
            // reports.
            return _currentDateTime.Now();
        }

        public object GetObjectVariableValue(string objectName, string variableName)
        {
            // The first strategy that accepts the object name resolves the value, as in
            // DslObjectPropertyTypeResolver.
            return _expressionScope.GetAll<IDslVariableResolverStrategy>()
                .First(x => x.CanResolve(objectName))
                .ResolveVariableValue(objectName, variableName, _expressionScope);
        }

        public object GetLocalizedString(string key, params object[] values)
        {
            // The template is looked up by key in the localized strings and then filled with the
            // given values through FormatWith.
            return _localizedStrings[key].FormatWith(values);
        }

        public Guid GetNewGuid()
        {
            // Each call returns a fresh GUID, so an expression that is evaluated twice gets two
            // different values.
            return System.Guid.NewGuid();
        }
    }
}
