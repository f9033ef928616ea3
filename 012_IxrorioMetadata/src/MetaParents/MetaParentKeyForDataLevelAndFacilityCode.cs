/*
 * Resolves the physical meta parent for a data level and facility code, and memoises each answer
 * in a table keyed by both values. Both public methods go through the internal lookup, which
 * checks the cache and otherwise calls GetNonCacheParent. The Get method throws when no parent is
 * found, while Has only reports whether one exists. The search matches DataLevel and FacilityType
 * attributes read through the property provider.
 */
namespace Ixrorio.Metadata.MetaParents
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Meldemex.Core;
    using Meldemex.Core.Collections;
    using Meldemex.Core.Container.Scanning;
    using Meldemex.Core.Extensions;
    using Ixrorio.Core;
    using Ixrorio.Core.Primitives;
    using Ixrorio.Metadata.MetaFacilities;
    using Ixrorio.Metadata.MetaProperties;
    using Ixrorio.Metadata.MetaPropertyAttributes;

    [ExcludeFromScan]
    public class MetaParentKeyForDataLevelAndFacilityCode : IMetaParentKeyForDataLevelAndFacilityCode
    {
        /// <summary>
        /// Cache key used when the caller passes a null facility code, so all lookups with a null
        /// code share one entry.
        /// </summary>
        private static readonly FacilityCode NullFacilityCode = new FacilityCode(string.Empty);

        private readonly IMetaPropertyProvider _metaPropertyProvider;
        private readonly IMetaFacilityProvider _metaFacilityProvider;
        private readonly TwoDimHashtable<DataLevel, FacilityCode, MetaParentKey> _cache = new TwoDimHashtable<DataLevel, FacilityCode, MetaParentKey>(true);

        public MetaParentKeyForDataLevelAndFacilityCode(IMetaPropertyProvider metaPropertyProvider, IMetaFacilityProvider metaFacilityProvider)
        {
            this._metaPropertyProvider = metaPropertyProvider;
            this._metaFacilityProvider = metaFacilityProvider;
        }

        public MetaParentKey GetMetaParentForDataLevelAndFacilityCode(DataLevel dataLevel, FacilityCode facilityCode)
        {
            var metaParent = this.GetInternalMetaParentForDataLevelAndFacilityCode(dataLevel, facilityCode);
            if (metaParent == null)
            {
                throw new IxrorioException("No MetaParentKey located for datalevel [{0}] and facilitycode [{1}]".FormatWith(dataLevel, facilityCode));
            }

            return metaParent;
        }

        public bool HasMetaParentForDataLevelAndFacilityCode(DataLevel dataLevel, FacilityCode facilityCode)
        {
            return this.GetInternalMetaParentForDataLevelAndFacilityCode(dataLevel, facilityCode) != null;
        }

        private MetaParentKey GetInternalMetaParentForDataLevelAndFacilityCode(DataLevel dataLevel, FacilityCode facilityCode)
        {
            FacilityCode nonNullFacilityCode = facilityCode ?? NullFacilityCode;
            MetaParentKey answer;
            if (this._cache.TryGet(dataLevel, nonNullFacilityCode, out answer))
            {
                return answer;
            }

            // The search still receives the caller's code, which may be null; only the cache key
            // is replaced.
            answer = this.GetNonCacheParent(dataLevel, facilityCode);

            this._cache[dataLevel, nonNullFacilityCode] = answer;
            return answer;
        }

        private MetaParentKey GetNonCacheParent(DataLevel dataLevel, FacilityCode facilityCode)
        {
            FacilityCode facilityCodeAsBase = facilityCode;

            // For a non-sub data level, a sub-facility code is matched by the token of its parent
            // facility code. A sub data level, or a code that is not a sub-facility, is matched as
            // given.
            bool facilityCodeIsSubFacility = facilityCode != null && facilityCode.IsSubFacility(this._metaFacilityProvider);
            if (!dataLevel.IsSubDataLevel() && facilityCodeIsSubFacility)
            {
                facilityCodeAsBase = this._metaFacilityProvider.GetParentFacilityCode(facilityCode);
            }

            // Filters all physical parents to those whose DataLevel attribute equals the request.
            // A parent with no DataLevel becomes the enum's zero value and matches only when that
            // value is requested.
            var availableParents = this._metaPropertyProvider.GetAllPhysicalMetaParentKeys().Where(x => this.GetDataLevel(x).GetValueOrDefault() == dataLevel);
            // The parent whose FacilityType is the requested token wins; failing that, the parent
            // with no FacilityType serves any code. With a null code, only parents whose
            // FacilityType is null match. SingleOrDefault throws if two parents tie.
            var exactMatch = availableParents.SingleOrDefault(x => this.GetFacilityType(x) == (facilityCode == null ? null : facilityCodeAsBase.Token))
                ?? availableParents.SingleOrDefault(x => this.GetFacilityType(x) == null);
            if (exactMatch != null)
            {
                return exactMatch;
            }

            if (availableParents.Count() == 1 && this.GetFacilityType(availableParents.Single()) == null)
            {
                return availableParents.Single();
            }

            // A null result makes GetMetaParentForDataLevelAndFacilityCode throw and makes
            // HasMetaParentForDataLevelAndFacilityCode return false.
            return null;
        }

        /// <summary>
        /// Null when the parent has no DataLevel attribute; the caller above turns that into the
        /// enum's zero value.
        /// </summary>
        private DataLevel? GetDataLevel(MetaParentKey x)
        {
            return this._metaPropertyProvider.GetParentAttributeValue<DataLevel?>(x, a => a.DataLevel);
        }

        private string GetFacilityType(MetaParentKey x)
        {
            return this._metaPropertyProvider.GetParentAttributeValue(x, a => a.FacilityType);
        }
    }
}
