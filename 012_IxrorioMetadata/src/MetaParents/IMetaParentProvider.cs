/*
 * Meta parent lookup keyed by MetaParentKey: validity check, key listing, attribute reads and
 * attribute-value queries.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties;

namespace Ixrorio.Metadata.MetaParents
{
    public interface IMetaParentProvider
    {
        bool IsParentValid(MetaParentKey metaParentKey);

        ISet<MetaParentKey> GetAllMetaParentKeys();

        object GetParentAttributeValue(MetaParentKey metaParentKey, string parentAttributeName);

        /// <summary>
        /// The Try form returns success as a bool and the value through out.
        /// </summary>
        bool TryGetParentAttributeValue(MetaParentKey metaParentKey, string parentAttributeName, out object value);

        ISet<MetaParentKey> QueryMetaParentKeys(bool asDisjunction, params AttributeValue[] criteria);
    }
}
