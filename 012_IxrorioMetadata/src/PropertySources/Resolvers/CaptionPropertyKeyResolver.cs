using System.Linq;
using Meldemex.Core.Container;
using Ixrorio.Contracts.Metadata;
using Ixrorio.Core;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties;
using Ixrorio.Metadata.MetaPropertyServices;

namespace Ixrorio.Metadata.PropertySources.Resolvers
{
    /// <summary>
    /// Captions come from the property caption resolver. A raw caption is turned back into the one
    /// property key that carries it, among all keys of the merged metadata or, with criteria, among
    /// the keys limited to the criteria's template context, medium and facility codes; no key or
    /// more than one is an error.
    /// </summary>
    public class CaptionPropertyKeyResolver : ICaptionPropertyKeyResolver
    {
        private readonly IPropertyCaptionResolver _propertyCaptionResolver;
        private readonly IMetaPropertyProvider _metaPropertyProvider;
        private readonly IFactory<ILimitedMetaPropertyKeyProvider> _limitedMetaPropertyKeyProvider;

        public CaptionPropertyKeyResolver(IPropertyCaptionResolver propertyCaptionResolver, IMetaPropertyProvider metaPropertyProvider,
            IFactory<ILimitedMetaPropertyKeyProvider> limitedMetaPropertyKeyProvider)
        {
            _propertyCaptionResolver = propertyCaptionResolver;
            _metaPropertyProvider = metaPropertyProvider;
            _limitedMetaPropertyKeyProvider = limitedMetaPropertyKeyProvider;
        }

        public string GetFieldComputerShortCaptionFor(MetaPropertyKey metaPropertyKey)
        {
            return _propertyCaptionResolver.GetFieldComputerShortCaptionFor(metaPropertyKey);
        }

        public string GetCaptionForPropertyKey(MetaPropertyKey metaPropertyKey)
        {
            return _propertyCaptionResolver.GetCaptionFor(metaPropertyKey);
        }

        public string GetRawCaptionForPropertyKey(MetaPropertyKey metaPropertyKey)
        {
            return _propertyCaptionResolver.GetRawCaptionFor(metaPropertyKey);
        }

        public MetaPropertyKey GetPropertyKeyForRawCaption(string caption, PropertyKeyLimitingCriteria limitingCriteria = null)
        {
            var keys = limitingCriteria == null
                ? _metaPropertyProvider.GetAllMetaPropertyKeys()
                : _limitedMetaPropertyKeyProvider.Create().GetProperties(limitingCriteria.PropertyTemplateContext, limitingCriteria.OutputMedium,
                    limitingCriteria.FacilityCodes ?? new FacilityCode[0]);
            var matches = keys.Where(x => GetRawCaptionForPropertyKey(x) == caption).Take(2).ToArray();
            if (matches.Length != 1)
            {
                throw new IxrorioException(matches.Length == 0 ? "No property has the caption '{0}'." : "More than one property has the caption '{0}'.", caption);
            }
            return matches[0];
        }
    }
}
