using System;
using System.Collections.Generic;
using System.Linq;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaPropertyAttributes;

namespace Ixrorio.Metadata.MetaProperties
{
    /// <summary>
    /// Parent and property-key lookups built on the attribute queries of IMetaPropertyProvider.
    /// </summary>
    public static class MetaPropertyProviderExtensions
    {
        /// <summary>
        /// The property keys whose Parent attribute names the given parent (sub-classifications
        /// not included).
        /// </summary>
        public static IEnumerable<MetaPropertyKey> GetMetaPropertyKeysByParent(this IMetaPropertyProvider provider, MetaParentKey metaParentKey)
        {
            return provider.QueryMetaPropertyKeys(c => c.Criterion(x => x.Parent, metaParentKey.ParentName));
        }

        /// <summary>
        /// The parents that are tables: IsVirtual false or unset.
        /// </summary>
        public static IEnumerable<MetaParentKey> GetAllPhysicalMetaParentKeys(this IMetaPropertyProvider provider)
        {
            return provider.GetAllMetaParentKeys().Where(x => provider.GetParentAttributeValue<bool?>(x, a => a.IsVirtual) != true);
        }

        /// <summary>
        /// The table the given parent hangs under (its Parent attribute); empty or null at the top.
        /// </summary>
        public static string GetParentTableName(this IMetaPropertyProvider provider, MetaParentKey metaParentKey)
        {
            return provider.GetParentAttributeValue<string>(metaParentKey, x => x.Parent);
        }

        /// <summary>
        /// The property keys that match the group of criteria the builder collects.
        /// </summary>
        public static ISet<MetaPropertyKey> QueryMetaPropertyKeys(this IMetaPropertyProvider provider, Action<AttributeQueryConfigBuilder> criteria)
        {
            var builder = new AttributeQueryConfigBuilder();
            criteria(builder);
            var group = builder.GetGroup();
            return provider.QueryMetaPropertyKeys(group.AsDisjunction, group.Criteria);
        }
    }
}
