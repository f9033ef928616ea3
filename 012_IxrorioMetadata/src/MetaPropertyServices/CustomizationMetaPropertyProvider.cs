namespace Ixrorio.Metadata.MetaPropertyServices
{
    using System;
    using Meldemex.Core.Container;
    using Core.Primitives;
    using MetaProperties;
    using MetaProperties.Installed;
    using MetaProperties.Overrides;

    /// <summary>
    /// The baseline of an attribute is its value before the customer's overrides: the customer's
    /// addition when there is one, else the installed value. An attribute is overridden when the
    /// customer's overrides hold it.
    /// </summary>
    public class CustomizationMetaPropertyProvider : ICustomizationMetaPropertyProvider
    {
        private readonly IInstalledMetaPropertiesProvider _installedMetaPropertiesProvider;
        private readonly IAdditionsMetaPropertiesProvider _additionsMetaPropertiesProvider;
        private readonly IOverridesMetaPropertiesProvider _overridesMetaPropertiesProvider;

        public CustomizationMetaPropertyProvider(IInstalledMetaPropertiesProvider installedMetaPropertiesProvider,
            IAdditionsMetaPropertiesProvider additionsMetaPropertiesProvider,
            IOverridesMetaPropertiesProvider overridesMetaPropertiesProvider)
        {
            _installedMetaPropertiesProvider = installedMetaPropertiesProvider;
            _additionsMetaPropertiesProvider = additionsMetaPropertiesProvider;
            _overridesMetaPropertiesProvider = overridesMetaPropertiesProvider;
        }

        public bool IsAttributeOverriden(MetaPropertyKey metaPropertyKey, string attribute)
        {
            return _overridesMetaPropertiesProvider.HasAttribute(metaPropertyKey.ParentKey.ParentName, metaPropertyKey.PropertyName, attribute);
        }

        public object GetBaselineAttributeValue(MetaPropertyKey metaPropertyKey, string attribute)
        {
            var baseline = GetBaseline(metaPropertyKey, attribute);
            return baseline == null ? null : baseline.Value;
        }

        public Func<IExpressionScope, object> GetBaselineAttributeExpression(MetaPropertyKey metaPropertyKey, string attribute)
        {
            var baseline = GetBaseline(metaPropertyKey, attribute);
            return baseline == null || baseline.ValueExpression == null ? null : baseline.ValueExpression.Value;
        }

        private BootstrapMetadataPropertyAttribute GetBaseline(MetaPropertyKey metaPropertyKey, string attribute)
        {
            BootstrapMetadataPropertyAttribute value;
            if (_additionsMetaPropertiesProvider.TryGetAttribute(metaPropertyKey.ParentKey.ParentName, metaPropertyKey.PropertyName, attribute, out value))
            {
                return value;
            }
            _installedMetaPropertiesProvider.TryGetAttribute(metaPropertyKey.ParentKey.ParentName, metaPropertyKey.PropertyName, attribute, out value);
            return value;
        }
    }
}
