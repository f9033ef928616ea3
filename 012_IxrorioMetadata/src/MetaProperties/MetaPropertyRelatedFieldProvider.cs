/*
 * Finds the field that a property's attribute points to in a related facility parent, and caches
 * each computed answer by property key and attribute name. The attribute's string value names the
 * field, the parent's DataLevel and FacilityType attributes choose which parent holds it, and the
 * resulting key must be a valid property or an exception is thrown.
 */
using System;
using System.Linq;
using Meldemex.Core.Collections;
using Meldemex.Core.Container.Scanning;
using Ixrorio.Core;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaParents;

namespace Ixrorio.Metadata.MetaProperties
{
    [ExcludeFromScan]
    public class MetaPropertyRelatedFieldProvider : IMetaPropertyRelatedFieldProvider
    {
        public MetaPropertyKey GetRelatedFieldFor(IMetaPropertyProvider metaPropertyProvider, MetaPropertyKey propertyKey, string attributeName)
        {
            MetaPropertyKey rfKey;
            // The cache belongs to this instance and is keyed on the pair, so the same property
            // with another attribute is resolved separately.
            if (_cache.TryGet(propertyKey, attributeName, out rfKey))
            {
                return rfKey;
            }

            var value = GetNonCachedRelatedFieldFor(metaPropertyProvider, propertyKey, attributeName);
            _cache[propertyKey, attributeName] = value;
            return value;
        }

        public static MetaPropertyKey GetNonCachedRelatedFieldFor(IMetaPropertyProvider metaPropertyProvider, MetaPropertyKey propertyKey, string attributeName)
        {
            // Unboxes the attribute as a nullable DataLevel: null becomes the enum's default
            // value, while a boxed value of another type throws InvalidCastException.
            var dataLevel =
                ((DataLevel?)metaPropertyProvider.GetParentAttributeValue(propertyKey.ParentKey, _dataLevel))
                    .GetValueOrDefault();
            
            var field = 
                (string)metaPropertyProvider.GetAttributeValue(propertyKey,attributeName);

            if (field == null)
            {
                return null;
            }

            var parent = propertyKey.ParentKey;
            
            var facilityType = 
                (string)metaPropertyProvider.GetParentAttributeValue(parent, _facilityType);

            // Without a FacilityType, only the facinsp and facmaint levels resolve, always against
            // the Wkmk.FacilityInformation parent; any other level yields null.
            if (facilityType == null)
            {
                if (dataLevel != DataLevel.facinsp && dataLevel != DataLevel.facmaint)
                {
                    return null;
                }
                return GetRelatedFieldForFacInspOrMaint(metaPropertyProvider, field);
            }

            // Sub data levels map to info and all others to inv; the target parent must carry the
            // same FacilityType and the mapped DataLevel.
            var mappedDataLevel =
                dataLevel.IsSubDataLevel()
                    ? DataLevel.info
                    : DataLevel.inv;

            // Single throws if no parent, or more than one parent, matches both criteria.
            var metaParentKey =
                metaPropertyProvider
                    .QueryMetaParentKeys(false,
                        new AttributeValue(_facilityType, facilityType),
                        new AttributeValue(_dataLevel, mappedDataLevel))
                    .Single();

            var result = new MetaPropertyKey(metaParentKey, field);

            if (metaPropertyProvider.IsPropertyValid(result))
            {
                return result;
            }

            throw new IxrorioException("Invalid MetaPropertyKey '{0}'.", result);
        }

        private static MetaPropertyKey GetRelatedFieldForFacInspOrMaint(IMetaPropertyProvider metaPropertyProvider, string field)
        {
            var result = new MetaPropertyKey(Wkmk.FacilityInformation.AsMetaParentKey(), field);

            if (metaPropertyProvider.IsPropertyValid(result))
            {
                return result;
            }

            throw new IxrorioException("Invalid MetaPropertyKey '{0}'", result);
        }
        private static readonly string _facilityType = "FacilityType";
        private static readonly string _dataLevel = "DataLevel";

        private readonly TwoDimHashtable<MetaPropertyKey,string,MetaPropertyKey> _cache = new TwoDimHashtable<MetaPropertyKey, string, MetaPropertyKey>(true);
    }
}
