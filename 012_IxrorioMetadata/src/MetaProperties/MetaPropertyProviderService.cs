/*
 * Translates the key objects MetaPropertyKey and MetaParentKey into the string lookups of the
 * flattened provider. It delegates value queries to that provider and attribute-value searches to
 * the reverse attribute index. It also reads and replaces the expressions stored on attribute
 * entries, in place. Input expressions and inactivation contexts are always read from and written
 * to the OutputExpression attribute of a property. A small extension class supplies
 * OutputExpression as the default attribute for direct-dependency lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Extensions;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaPropertyAttributes;

namespace Ixrorio.Metadata.MetaProperties {
    [ExcludeFromScan]
    public class MetaPropertyProviderService : IMetaPropertyProviderService {
        private readonly IFlattenMetaPropertiesProvider _provider;
        private readonly IMetaPropertyProviderReverseAttributeIndex _attributeIndex;
        private static readonly string OutputExpressionName = "OutputExpression";
        /// <summary>
        /// Returned in place of a missing expression so that callers can invoke the result without
        /// a null check; it yields null for any scope.
        /// </summary>
        private static readonly Func<IExpressionScope, dynamic> NullExpression = x => null;

        public MetaPropertyProviderService(
            IFlattenMetaPropertiesProvider propertiesProvider,
            IMetaPropertyProviderReverseAttributeIndex attributeIndex) {
            _provider = propertiesProvider;
            _attributeIndex = attributeIndex;
        }

        public ISet<MetaPropertyKey> QueryMetaPropertyKeys(bool asDisjunction, params AttributeValue[] criteria) {
            return _attributeIndex.QueryMetaPropertyKeys(asDisjunction, criteria);
        }

        public bool HasNonEmptyAttributeExpression(MetaPropertyKey metaPropertyKey, string attribute) {
            if (!IsAttributeValid(metaPropertyKey, attribute)) {
                return false;
            }
            // IsAttributeValid is checked first so that a key without this attribute returns false
            // instead of reaching GetAttribute.
            return _provider.GetAttribute(metaPropertyKey.ParentKey.ParentName, metaPropertyKey.PropertyName, attribute).ValueExpression != null;
        }

        public bool IsAttributeValid(MetaPropertyKey metaPropertyKey, string attribute) {
            return _provider.HasAttribute(metaPropertyKey.ParentKey.ParentName, metaPropertyKey.PropertyName, attribute);
        }

        public bool IsParentValid(MetaParentKey metaParentKey) {
            return _provider.HasParent(metaParentKey.ParentName);
        }

        public bool IsPropertyValid(MetaPropertyKey metaPropertyKey) {
            // A null key is treated as invalid rather than dereferenced.
            return metaPropertyKey != null && _provider.HasProperty(metaPropertyKey.ParentKey.ParentName, metaPropertyKey.PropertyName);
        }

        public ISet<MetaPropertyKey> GetAllMetaPropertyKeys() {
            // Flattens every parent's properties into keys. For example, parent P with properties
            // a and b yields {(P, a), (P, b)}.
            return _provider.GetParents()
                .Select(x => new { Parent = new MetaParentKey(x), Properties = _provider.GetProperties(x) })
                .SelectMany(x => x.Properties.Select(pp => new MetaPropertyKey(x.Parent, pp)))
                .ToSet();
        }

        public dynamic GetAttributeValue(MetaPropertyKey metaPropertyKey, string attribute) {
            // Returns null both when the attribute is missing and when its stored value is null;
            // TryGetAttributeValue tells these two cases apart.
            return _provider.TryGetAttribute(metaPropertyKey.ParentKey.ParentName, metaPropertyKey.PropertyName,
                attribute, out var value)
                ? value.Value
                : null;
        }

        public bool TryGetAttributeValue(MetaPropertyKey metaPropertyKey, string attribute, out dynamic value) {
            value = null;
            if (_provider.TryGetAttribute(metaPropertyKey.ParentKey.ParentName, metaPropertyKey.PropertyName, attribute, out var a)) {
                value = a.Value;
                return true;
            }
            return false;
        }

        public Func<IExpressionScope, dynamic> GetAttributeExpression(MetaPropertyKey metaPropertyKey, string attribute) {
            // Both a null Lazy and a Lazy yielding null fall back to NullExpression.
            return _provider.GetAttribute(metaPropertyKey.ParentKey.ParentName, metaPropertyKey.PropertyName, attribute)
                .ValueExpression?.Value ?? NullExpression;
        }

        public void SetAttributeExpression(MetaPropertyKey metaPropertyKey, string attribute,
            Func<IExpressionScope, dynamic> expr) {
            // Replaces the Lazy on the shared attribute object held in the provider's table, so
            // every later reader of this attribute sees the new expression.
            _provider.GetAttribute(metaPropertyKey.ParentKey.ParentName, metaPropertyKey.PropertyName, attribute)
                .ValueExpression = new Lazy<Func<IExpressionScope, dynamic>>(() => expr);
        }

        public Action<dynamic, IExpressionScope, Action> GetInputExpression(MetaPropertyKey metaPropertyKey) {
            return _provider.GetAttribute(metaPropertyKey.ParentKey.ParentName, metaPropertyKey.PropertyName, OutputExpressionName)
                .InputExpression;
        }

        public void SetInputExpression(MetaPropertyKey metaPropertyKey, Action<dynamic, IExpressionScope, Action> expr) {
            _provider.GetAttribute(metaPropertyKey.ParentKey.ParentName, metaPropertyKey.PropertyName, OutputExpressionName)
                .InputExpression = expr;
        }

        public bool HasInputExpression(MetaPropertyKey metaPropertyKey) {
            return GetInputExpression(metaPropertyKey) != null;
        }

        public Func<MetaPropertyKey, IEnumerable<MetaParentKey>> GetInactivationContext(string parentName,
            string propertyName) {
            var inactivationContexts = _provider.GetAttribute(parentName, propertyName, OutputExpressionName)
                .InactivationContexts;

            if (inactivationContexts != null) {
                // Re-runs inactivationContexts on each call of the returned function and applies
                // each context function to the given key. For example, two context functions give
                // two parent keys for one property key.
                return k => inactivationContexts().Select(x => x(k));
            }
            // Used when no context list was stored, so callers always get a callable function.
            return k => Enumerable.Empty<MetaParentKey>();
        }

        /// <summary>
        /// Get direct dependencies for propertyKey and attribute.
        /// </summary>
        public IEnumerable<MetaPropertyKey> GetDirectDependencies(MetaPropertyKey propertyKey, string attribute) {
            // Dropping the attribute part of each dependency lets the three output-expression
            // entries for one property reduce to a single key through ToSet, under
            // MetaPropertyKey's equality.
            return _provider.GetDirectDependencies(propertyKey.ParentKey.ParentName, propertyKey.PropertyName, attribute)
                .Select(d => new MetaPropertyKey(new MetaParentKey(d.Parent), d.Property)).ToSet();
        }

        /// <summary>
        /// Get all dependencies for propertyKey and attribute recursively.
        /// </summary>
        public IEnumerable<MetaPropertyKey> GetDependenciesRecursive(MetaPropertyKey propertyKey, string attribute) {
            return _provider.GetDependenciesRecursive(propertyKey.ParentKey.ParentName, propertyKey.PropertyName, attribute)
                .Select(d => new MetaPropertyKey(new MetaParentKey(d.Parent), d.Property)).ToSet();
        }

        public IEnumerable<BootstrapMetadataDependency> GetBootstrapMetadataDependenciesRecursive(
            MetaPropertyKey propertyKey, string attribute) {
            // Unlike GetDependenciesRecursive, this returns the dependency objects as they are,
            // keeping the attribute name of each one.
            return _provider.GetDependenciesRecursive(propertyKey.ParentKey.ParentName, propertyKey.PropertyName, attribute);
        }
    }

    public static class NewMetaPropertyProviderExtensions {
        private static readonly string OutputExpressionName = "OutputExpression";

        public static IEnumerable<MetaPropertyKey> GetDirectDependencies(this IMetaPropertyProviderService metaPropertyProviderService,
            MetaPropertyKey propertyKey) {
            return metaPropertyProviderService.GetDirectDependencies(propertyKey, OutputExpressionName);
        }
    }
}
