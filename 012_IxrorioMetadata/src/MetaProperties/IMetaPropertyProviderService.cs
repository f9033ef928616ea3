/*
 * Service-level meta property contract: validates parents, properties and attributes, reads
 * attribute values directly or through a Try form, gets and sets compiled attribute and input
 * expressions, and exposes dependency, query and inactivation lookups. Apart from
 * TryGetAttributeValue, each member matches a member of IMetaPropertyProvider by name and
 * signature.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties
{
    public interface IMetaPropertyProviderService
    {
        bool IsParentValid(MetaParentKey metaParentKey);

        bool IsPropertyValid(MetaPropertyKey metaPropertyKey);

        bool IsAttributeValid(MetaPropertyKey metaPropertyKey, string attribute);

        bool HasNonEmptyAttributeExpression(MetaPropertyKey metaPropertyKey, string attribute);

        ISet<MetaPropertyKey> GetAllMetaPropertyKeys();

        object GetAttributeValue(
            MetaPropertyKey metaPropertyKey,
            string attribute);

        /// <summary>
        /// The Try form returns success as a bool and the value through out, where
        /// GetAttributeValue returns the value directly.
        /// </summary>
        bool TryGetAttributeValue(
            MetaPropertyKey metaPropertyKey,
            string attribute,
            out object value);

        Func<Meldemex.Core.Container.IExpressionScope, object> GetAttributeExpression(
            MetaPropertyKey metaPropertyKey,
            string attribute);

        void SetAttributeExpression(
            MetaPropertyKey metaPropertyKey,
            string attribute,
            Func<Meldemex.Core.Container.IExpressionScope, object> expr);

        /// <summary>
        /// Input expression delegates take a value, a scope and a callback Action.
        /// </summary>
        Action<object, Meldemex.Core.Container.IExpressionScope, Action> GetInputExpression(
            MetaPropertyKey metaPropertyKey);

        void SetInputExpression(
            MetaPropertyKey metaPropertyKey,
            Action<object, Meldemex.Core.Container.IExpressionScope, Action> expr);

        bool HasInputExpression(MetaPropertyKey metaPropertyKey);

        IEnumerable<MetaPropertyKey> GetDirectDependencies(MetaPropertyKey propertyKey, string attribute);

        IEnumerable<MetaPropertyKey> GetDependenciesRecursive(MetaPropertyKey propertyKey, string attribute);

        ISet<MetaPropertyKey> QueryMetaPropertyKeys(bool asDisjunction, params AttributeValue[] criteria);

        /// <summary>
        /// Returns a function that maps a property key to meta parent keys.
        /// </summary>
        Func<MetaPropertyKey, IEnumerable<MetaParentKey>> GetInactivationContext(
            string parentName,
            string propertyName);

        IEnumerable<BootstrapMetadataDependency> GetBootstrapMetadataDependenciesRecursive(
            MetaPropertyKey propertyKey, string attribute);
    }
}
