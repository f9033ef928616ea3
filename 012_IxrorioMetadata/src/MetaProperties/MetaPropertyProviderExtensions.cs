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
        /// The property keys that match every criterion the builder adds.
        /// </summary>
        public static ISet<MetaPropertyKey> QueryMetaPropertyKeys(this IMetaPropertyProvider provider, Action<MetaPropertyCriteria> criteria)
        {
            var builder = new MetaPropertyCriteria();
            criteria(builder);
            return provider.QueryMetaPropertyKeys(false, builder.ToArray());
        }
    }
}
