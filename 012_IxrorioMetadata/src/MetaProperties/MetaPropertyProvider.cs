/*
 * Presents one metadata facade that forwards most calls to one of four collaborators: parent
 * questions to the parent provider, property and attribute questions to the property service,
 * baseline and override questions to the customization provider, and related-field lookups to the
 * related-field provider. It adds a few pieces of its own: a default attribute for recursive
 * dependencies, a deferred dependency lookup, and a rule combining three parent attributes to
 * decide whether active min/max values may be created. The related-field provider receives this
 * facade, so its own lookups pass back through the same delegations.
 */
using System;
using System.Collections.Generic;
using Meldemex.Core.Container;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Extensions;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaParents;
using Ixrorio.Metadata.MetaPropertyServices;

namespace Ixrorio.Metadata.MetaProperties
{
    [ExcludeFromScan]
    public class MetaPropertyProvider : IMetaPropertyProvider
    {
        private readonly IMetaParentProvider _metaParentProvider;
        private readonly IMetaPropertyProviderService _metaPropertyProviderService;
        private readonly ICustomizationMetaPropertyProvider _customizationMetaPropertyProvider;
        private readonly IMetaPropertyRelatedFieldProvider _metaPropertyRelatedFieldProvider;

        public MetaPropertyProvider(IMetaParentProvider metaParentProvider, IMetaPropertyProviderService metaPropertyProviderService, ICustomizationMetaPropertyProvider customizationMetaPropertyProvider, IMetaPropertyRelatedFieldProvider metaPropertyRelatedFieldProvider)
        {
            _metaParentProvider = metaParentProvider;
            _metaPropertyProviderService = metaPropertyProviderService;
            _customizationMetaPropertyProvider = customizationMetaPropertyProvider;
            _metaPropertyRelatedFieldProvider = metaPropertyRelatedFieldProvider;
        }

        /// <summary>
        /// Validity checks are split: parents go to the parent provider, properties and attributes
        /// to the property service.
        /// </summary>
        public bool IsParentValid(MetaParentKey metaParentKey)
        {
            return _metaParentProvider.IsParentValid(metaParentKey);
        }

        public ISet<MetaParentKey> GetAllMetaParentKeys()
        {
            return _metaParentProvider.GetAllMetaParentKeys();
        }

        public object GetParentAttributeValue(MetaParentKey metaParentKey, string parentAttributeName)
        {
            return _metaParentProvider.GetParentAttributeValue(metaParentKey, parentAttributeName);
        }

        /// <summary>
        /// asDisjunction is passed through unchanged; criteria are name/value pairs such as a
        /// DataLevel attribute with a level.
        /// </summary>
        public ISet<MetaParentKey> QueryMetaParentKeys(bool asDisjunction, params AttributeValue[] criteria)
        {
            return _metaParentProvider.QueryMetaParentKeys(asDisjunction, criteria);
        }

        public bool IsPropertyValid(MetaPropertyKey metaPropertyKey)
        {
            return _metaPropertyProviderService.IsPropertyValid(metaPropertyKey);
        }

        public bool IsAttributeValid(MetaPropertyKey metaPropertyKey, string attribute)
        {
            return _metaPropertyProviderService.IsAttributeValid(metaPropertyKey, attribute);
        }

        public bool HasNonEmptyAttributeExpression(MetaPropertyKey metaPropertyKey, string attribute)
        {
            return _metaPropertyProviderService.HasNonEmptyAttributeExpression(metaPropertyKey, attribute);
        }

        public ISet<MetaPropertyKey> GetAllMetaPropertyKeys()
        {
            return _metaPropertyProviderService.GetAllMetaPropertyKeys();
        }

        public object GetAttributeValue(MetaPropertyKey metaPropertyKey, string attribute)
        {
            return _metaPropertyProviderService.GetAttributeValue(metaPropertyKey, attribute);
        }

        public Func<IExpressionScope, object> GetAttributeExpression(MetaPropertyKey metaPropertyKey, string attribute)
        {
            return _metaPropertyProviderService.GetAttributeExpression(metaPropertyKey, attribute);
        }

        /// <summary>
        /// Setting and reading attribute expressions both go to the same service, so they act on
        /// that service's state.
        /// </summary>
        public void SetAttributeExpression(MetaPropertyKey metaPropertyKey, string attribute, Func<IExpressionScope, object> expr)
        {
            _metaPropertyProviderService.SetAttributeExpression(metaPropertyKey, attribute, expr);
        }

        public IEnumerable<MetaPropertyKey> GetDependenciesRecursive(MetaPropertyKey propertyKey, string attribute)
        {
            return _metaPropertyProviderService.GetDependenciesRecursive(propertyKey, attribute);
        }

        public ISet<MetaPropertyKey> QueryMetaPropertyKeys(bool asDisjunction, params AttributeValue[] criteria)
        {
            return _metaPropertyProviderService.QueryMetaPropertyKeys(asDisjunction, criteria);
        }

        public Action<object, IExpressionScope, Action> GetInputExpression(MetaPropertyKey metaPropertyKey)
        {
            return _metaPropertyProviderService.GetInputExpression(metaPropertyKey);
        }

        public void SetInputExpression(MetaPropertyKey metaPropertyKey, Action<object, IExpressionScope, Action> expr)
        {
            _metaPropertyProviderService.SetInputExpression(metaPropertyKey, expr);
        }

        public bool HasInputExpression(MetaPropertyKey metaPropertyKey)
        {
            return _metaPropertyProviderService.HasInputExpression(metaPropertyKey);
        }

        /// <summary>
        /// Override and baseline lookups use the customization provider, not the property service
        /// that serves GetAttributeValue.
        /// </summary>
        public bool IsAttributeOverriden(MetaPropertyKey metaPropertyKey, string attribute)
        {
            return _customizationMetaPropertyProvider.IsAttributeOverriden(metaPropertyKey, attribute);
        }

        public object GetBaselineAttributeValue(MetaPropertyKey metaPropertyKey, string attribute)
        {
            return _customizationMetaPropertyProvider.GetBaselineAttributeValue(metaPropertyKey, attribute);
        }

        public Func<IExpressionScope, object> GetBaselineAttributeExpression(MetaPropertyKey metaPropertyKey,
            string attributeName)
        {
            return _customizationMetaPropertyProvider.GetBaselineAttributeExpression(metaPropertyKey, attributeName);
        }

        public IEnumerable<MetaPropertyKey> GetDirectDependencies(MetaPropertyKey propertyKey, string attribute)
        {
            return _metaPropertyProviderService.GetDirectDependencies(propertyKey, attribute);
        }
        public IEnumerable<MetaPropertyKey> GetDependenciesRecursive(MetaPropertyKey propertyKey)
        {
            // Defaults the attribute to "OutputExpression", so this matches the two-argument
            // overload called with that name.
            return _metaPropertyProviderService.GetDependenciesRecursive(propertyKey, "OutputExpression");
        }

        /// <summary>
        /// Unlike the overloads above, returns parent-property-attribute triples rather than
        /// property keys, so the attribute of each dependency is kept.
        /// </summary>
        public IEnumerable<BootstrapMetadataDependency> GetBootstrapMetadataDependenciesRecursive(MetaPropertyKey propertyKey, string attribute)
        {
            return _metaPropertyProviderService.GetBootstrapMetadataDependenciesRecursive(propertyKey, attribute);
        }

        public Func<IEnumerable<MetaPropertyKey>> GetAttributeExpressionDependencies(MetaPropertyKey metaPropertyKey, string attributeName)
        {
            // Nothing is computed here; each invocation of the returned function calls the service
            // again, so the result reflects the service's state at that moment and is not cached.
            return () =>
            {
                return _metaPropertyProviderService.GetDependenciesRecursive(metaPropertyKey, attributeName);
            };
        }

        /// <summary>
        /// Returns a function from a property key to parent keys; the lookup is by parent and
        /// property name, not by key.
        /// </summary>
        public Func<MetaPropertyKey, IEnumerable<MetaParentKey>> GetInactivationContext(string parentName, string propertyName)
        {
            return _metaPropertyProviderService.GetInactivationContext(parentName, propertyName);
        }

        public bool IsParentSubClassificationOf(MetaParentKey subClassification, MetaParentKey parentClassification)
        {
            return _metaParentProvider.IsParentSubClassificationOf(subClassification, parentClassification);
        }
        
        public bool CanCreateActiveMinMaxInParent(MetaParentKey parent)
        {
            // Missing attributes become empty strings, so a parent lacking any of the three fails
            // the check rather than throwing.
            var dataLevel = (_metaParentProvider.GetParentAttributeValue(parent, "DataLevel") ?? "").ToString();
            var facilityType = (_metaParentProvider.GetParentAttributeValue(parent, "FacilityType") ?? "").ToString();
            var parentValue = (_metaParentProvider.GetParentAttributeValue(parent, "Parent") ?? "").ToString().ToLower().Trim();

            // All three must hold: DataLevel must equal the name of DataLevel.insp exactly,
            // FacilityType must be non-empty, and Parent must match the Wkmk.FacilityInspection
            // parent name ignoring case and surrounding spaces. Example: a Parent value " Abc "
            // matches a parent name "abc", while a DataLevel of "INSP" fails the case-sensitive
            // comparison.
            return (dataLevel == DataLevel.insp.ToString()) && (!string.IsNullOrEmpty(facilityType)) &&
                (parentValue == Wkmk.FacilityInspection.AsMetaParentKey().ParentName.ToLower().Trim());
        }

        public MetaPropertyKey GetRelatedFieldFor(MetaPropertyKey propertyKey, string attributeName)
        {
            // Passes this facade in, so the related-field provider's parent and property lookups
            // use the same collaborators.
            return _metaPropertyRelatedFieldProvider.GetRelatedFieldFor(this, propertyKey, attributeName);
        }
    }
}
