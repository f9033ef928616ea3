/*
 * A per-evaluation view handed to compiled DSL expressions. It pairs one expression scope and the
 * owning property's parent and property names with a shared IExpressionContextService, and
 * forwards each request to that service. ExpressionContextService.Execute creates one of these for
 * each run.
 */
using System;
using Meldemex.Core.Container;
using Meldemex.Core.Container.Scanning;
using Ixrorio.Core.Dsl;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.Dsl
{
    /// <summary>
    ///     Defines input values for an expression of formula.
    /// </summary>
    [ExcludeFromScan]
    public class ExpressionContext : IExpressionContext
    {
        private readonly IExpressionContextService _contextService;
        private readonly IExpressionScope _expressionScope;
        private readonly string _parent;
        private readonly string _property;
        
        public ExpressionContext(MetaPropertyKey key, IExpressionContextService contextService, IExpressionScope expressionScope)
        {
            this._contextService = contextService;
            this._expressionScope = expressionScope;
            // A null key leaves both names null, and the service then rejects any $this reference
            // made through this context.
            _parent = key?.ParentKey.ParentName;
            _property = key?.PropertyName;
        }

        public object GetFieldValue(string owner, string property, string trait)
        {
            return _contextService.GetFieldValue(owner, property, trait, _expressionScope);
        }

        public DateTime GetCurrentDateTime()
        {
            return _contextService.GetCurrentDateTime();

        }

        public object GetObjectVariableValue(string objectName, string variableName)
        {
            return _contextService.GetObjectVariableValue(objectName, variableName, _parent, _property, _expressionScope);
        }

        public object GetLocalizedString(string key, params object[] values)
        {
            return _contextService.GetLocalizedString(key, values);
        }

        /// <summary>
        /// A new GUID is generated here on every call, without going through the service or the
        /// scope.
        /// </summary>
        public Guid GetNewGuid()
        {
            return Guid.NewGuid();
        }
    }
}
