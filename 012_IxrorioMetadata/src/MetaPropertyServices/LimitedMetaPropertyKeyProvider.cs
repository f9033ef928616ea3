/*
 * Builds the meta-property keys allowed for one output medium. It takes every key from the
 * property provider and passes the whole set to the limiter with the template context, medium and
 * facility codes. It then applies an optional caller filter, which also receives the provider so
 * it can look up each key's property.
 */
using System;

using System.Linq;
using System.Collections.Generic;
using Ixrorio.Metadata.MetaProperties;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaPropertyServices
{
    /// <summary>
    /// This class is used to Create the meta-property-set for each output medium.
    /// </summary>
    public class LimitedMetaPropertyKeyProvider : ILimitedMetaPropertyKeyProvider
    {
        private readonly IMetaPropertyProvider _metaPropertyProvider;
        private readonly IMetaPropertyLimiter _metaPropertyLimiter;

        public LimitedMetaPropertyKeyProvider(IMetaPropertyProvider metaPropertyProvider, IMetaPropertyLimiter metaPropertyLimiter)
        {
            _metaPropertyProvider = metaPropertyProvider;
            _metaPropertyLimiter = metaPropertyLimiter;
        }

        public IEnumerable<MetaPropertyKey> GetProperties(
            PropertyTemplateContext templateContext,
            OutputMedium outputMedium,
            IEnumerable<FacilityCode> facilityCodes,
            Func<IMetaPropertyProvider, MetaPropertyKey, bool> predicate = null)
        {
            // A missing predicate is replaced by one that accepts every key, so without a filter
            // the limiter's output is returned unchanged.
            predicate = predicate ?? ((p, x) => true);
            
            var metaPropertyKeys = _metaPropertyProvider.GetAllMetaPropertyKeys();

            var limitedMetaPropertyKeys = _metaPropertyLimiter.LimitMetaPropertyKeys(
                templateContext,
                outputMedium,
                facilityCodes,
                metaPropertyKeys,
                false);

            // Where is deferred, so the predicate runs only when the caller enumerates the result,
            // and again on each further enumeration.
            return limitedMetaPropertyKeys.Where(x => predicate(_metaPropertyProvider, x));
        }
    }
}
