/*
 * Builds display items for meta-properties that apply to one or more facility codes. The provider
 * supplies every meta-property key, the limiter narrows them by template context, output medium
 * and facility codes, and keys whose "Hide" attribute is true are dropped. GetItems runs that
 * filter and then turns each remaining key into an item via CreatePropertyItem. The downstream
 * query uses the limiter's other method on the same full key list and skips the hide filter.
 */
namespace Ixrorio.Metadata.MetaPropertyServices
{
    using System.Collections.Generic;
    using System.Linq;

    using Meldemex.Core.Container;
    using Contracts.Query.PropertySources.Primitives;
    using Core.Primitives;
    using MetaProperties;
    using Metadata.MetaProperties.Installed;
    using Resolvers;

    public class PropertyItemsBuilder : IPropertyItemsBuilder
    {
        #region Fields

        /// <summary>
        /// Passed to each property's caption expression when an item is built.
        /// </summary>
        private readonly IScope _scope;
        private readonly IMetaPropertyLimiter _metaPropertyLimiter;
        private readonly IMetaPropertyProvider _metaPropertyProvider;
        private readonly IPropertyFriendlyInfoProvider _friendlyInfoProvider;
        private readonly IMetaPropertyProviderModel _metaPropertyProviderModel;

        #endregion

        public PropertyItemsBuilder(
            IScope scope,
            IMetaPropertyLimiter metaPropertyLimiter,
            IMetaPropertyProvider metaPropertyProvider,
            IPropertyFriendlyInfoProvider friendlyInfoProvider,
            IMetaPropertyProviderModel metaPropertyProviderModel
        )
        {
            _scope = scope;
            _metaPropertyLimiter = metaPropertyLimiter;
            _metaPropertyProvider = metaPropertyProvider;
            _friendlyInfoProvider = friendlyInfoProvider;
            _metaPropertyProviderModel = metaPropertyProviderModel;
        }

        public PropertyItem[] GetItems(
            IEnumerable<FacilityCode> facilityCodes,
            PropertyTemplateContext propertyTemplateContext,
            OutputMedium outputMedium
        )
        {
            // Materialized once because the codes are passed to the limiter and also counted and
            // read below.
            var facilityCodesArray = facilityCodes.ToArray();
            var metaPropertyKeys = GetMetaPropertyKeys(facilityCodesArray, propertyTemplateContext, outputMedium);
            // When we have multiple facility codes, than only return a propertItem if it's for ALL of the facility codes.
            // This means that if they are of equal values, we return that prop. If they are 'mixed' values, we do not return any prop.
            var facilityCode = facilityCodesArray.Count() > 1 ? null : facilityCodesArray.SingleOrDefault();
            // Items built here never carry a category, and all of them share the single facility
            // code chosen above, or null.
            return metaPropertyKeys.Select(x => CreatePropertyItem(null, facilityCode, x)).ToArray();
        }

        public IEnumerable<MetaPropertyKey> GetMetaPropertyKeys(
            IEnumerable<FacilityCode> facilityCodes,
            PropertyTemplateContext propertyTemplateContext,
            OutputMedium outputMedium
        )
        {
            // ToArray runs the limiter and hide filter once, so callers can enumerate the result
            // repeatedly.
            return _metaPropertyLimiter
                .LimitMetaPropertyKeys(propertyTemplateContext, outputMedium, facilityCodes, _metaPropertyProvider.GetAllMetaPropertyKeys())
                .Where(k => !IsHidden(k)).ToArray();
        }

        public IEnumerable<MetaPropertyKey> GetDownstreamMetaPropertyKeys(
            IEnumerable<FacilityCode> facilityCodes,
            PropertyTemplateContext propertyTemplateContext,
            OutputMedium outputMedium
        )
        {
            // Unlike GetMetaPropertyKeys, this result is neither filtered by "Hide" nor
            // materialized.
            return _metaPropertyLimiter.DownstreamMetaPropertyKeys(propertyTemplateContext, outputMedium, facilityCodes, _metaPropertyProvider.GetAllMetaPropertyKeys());
        }

        public PropertyItem CreatePropertyItem(PropertyItemCategory category, FacilityCode facilityCode, MetaPropertyKey metaPropertyKey)
        {
            // make sure we use the top most property key, not the child key
            var propertyItemKey = new MetaPropertyKey(metaPropertyKey.ParentKey, metaPropertyKey.PropertyName);
            // Parent and property are both looked up in the provider model, which must know the
            // key for the flags below to be read.
            var parent = _metaPropertyProviderModel.GetParent(metaPropertyKey.ParentKey);
            var property = _metaPropertyProviderModel.GetProperty(metaPropertyKey);
            var isVirtual = property.FieldType == FieldType.Virtual;
            var isUdf = property.FieldOriginType == FieldOriginType.UserDefined;
            var isParentVirtual = parent.IsVirtual;
            var isAttachedDocument = property.FieldEditorType == FieldEditorType.AttachedDocument;
            // A uniqueidentifier SQL column marks the property as a document, separate from the
            // attached-document editor type above.
            var isDocument = property.SqlDataType == SqlDataType.uniqueidentifier;
            // Color comes from the parent key and the facility code, which is null when several
            // codes were given.
            var propertyFriendlyInfo = _friendlyInfoProvider.GetPropertyFriendlyInfoFor(metaPropertyKey.ParentKey, facilityCode);
            var caption = property.InvokeCaptionExpression(_scope);
            return new PropertyItem(category, propertyItemKey, caption, isVirtual, isUdf, propertyFriendlyInfo.Color, isParentVirtual, isAttachedDocument, isDocument, facilityCode);
        }

        #region Private methods

        private bool IsHidden(MetaPropertyKey key)
        {
            // A missing or null attribute value counts as not hidden.
            return (bool?)_metaPropertyProvider.GetAttributeValue(key, "Hide") ?? false;
        }

        #endregion
    }
}
