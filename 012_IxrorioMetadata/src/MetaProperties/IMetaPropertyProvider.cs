/*
 * Central meta property contract: lists and validates parents, properties and attributes keyed by
 * MetaParentKey and MetaPropertyKey, reads current and baseline attribute values, and gets or sets
 * compiled attribute and input expressions. It also walks dependencies between property keys,
 * direct or recursive, and queries parent and property keys by attribute criteria.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties
{
    public interface IMetaPropertyProvider
    {
        ISet<MetaParentKey> GetAllMetaParentKeys();

        object GetParentAttributeValue(MetaParentKey metaParentKey, string parentAttributeName);

        bool IsParentSubClassificationOf(MetaParentKey subClassification, MetaParentKey parentClassification);

        bool HasInputExpression(MetaPropertyKey metaPropertyKey);
        bool HasNonEmptyAttributeExpression(MetaPropertyKey metaPropertyKey, string attributeName);

        bool IsAttributeOverriden(MetaPropertyKey metaPropertyKey, string attribute);

        bool IsAttributeValid(MetaPropertyKey metaPropertyKey, string attributeName);
        bool IsParentValid(MetaParentKey metaParentKey);
        bool IsPropertyValid(MetaPropertyKey metaPropertyKey);

        ISet<MetaPropertyKey> GetAllMetaPropertyKeys();

        object GetAttributeValue(MetaPropertyKey metaPropertyKey, string attribute);

        /// <summary>
        /// This is the baseline counterpart of GetAttributeValue, and
        /// GetBaselineAttributeExpression is its expression counterpart.
        /// </summary>
        object GetBaselineAttributeValue(MetaPropertyKey metaPropertyKey, string attribute);

        Func<Meldemex.Core.Container.IExpressionScope, object> GetAttributeExpression(
            MetaPropertyKey metaPropertyKey, string attributeName);

        /// <summary>
        /// Takes the same delegate shape that GetAttributeExpression returns: a scope in, an object
        /// out.
        /// </summary>
        void SetAttributeExpression(
            MetaPropertyKey metaPropertyKey, string attributeName,
            Func<Meldemex.Core.Container.IExpressionScope, object> expr);

        Func<Meldemex.Core.Container.IExpressionScope, object> GetBaselineAttributeExpression(
            MetaPropertyKey metaPropertyKey, string attributeName);

        IEnumerable<MetaPropertyKey> GetDirectDependencies(MetaPropertyKey propertyKey, string attribute);
        IEnumerable<MetaPropertyKey> GetDependenciesRecursive(MetaPropertyKey propertyKey, string attributeName);
        IEnumerable<MetaPropertyKey> GetDependenciesRecursive(MetaPropertyKey propertyKey);

        IEnumerable<BootstrapMetadataDependency> GetBootstrapMetadataDependenciesRecursive(
            MetaPropertyKey propertyKey, string attribute);

        /// <summary>
        /// Returns a function rather than a list, so the dependency keys are produced only when the
        /// caller invokes it.
        /// </summary>
        Func<IEnumerable<MetaPropertyKey>> GetAttributeExpressionDependencies(
            MetaPropertyKey metaPropertyKey, string attributeName);

        /// <summary>
        /// Returns a function from property key to parent keys, built for a parent and property
        /// name.
        /// </summary>
        Func<MetaPropertyKey, IEnumerable<MetaParentKey>> GetInactivationContext(string parentName, string propertyName);

        /// <summary>
        /// Input expressions are actions that take a value, a scope and a callback Action, and
        /// return nothing.
        /// </summary>
        Action<object, Meldemex.Core.Container.IExpressionScope, Action> GetInputExpression(MetaPropertyKey metaPropertyKey);

        void SetInputExpression(
            MetaPropertyKey metaPropertyKey,
            Action<object, Meldemex.Core.Container.IExpressionScope, Action> expr);

        /// <summary>
        /// Both query methods take params criteria, so zero or more AttributeValue items can be
        /// passed.
        /// </summary>
        ISet<MetaParentKey> QueryMetaParentKeys(bool asDisjunction, params AttributeValue[] criteria);

        ISet<MetaPropertyKey> QueryMetaPropertyKeys(bool asDisjunction, params AttributeValue[] criteria);
        MetaPropertyKey GetRelatedFieldFor(MetaPropertyKey propertyKey, string attributeName);
        bool CanCreateActiveMinMaxInParent(MetaParentKey parent);
    }
}
