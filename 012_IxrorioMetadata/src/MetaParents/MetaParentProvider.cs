/*
 * Answers parent lookups by handing each call to one of two collaborators: the flattened provider
 * for parent names and attribute values, and the reverse attribute index for queries by attribute
 * value. Keys are MetaParentKey wrappers around a parent name, unwrapped here before each call and
 * rebuilt when results are returned.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Extensions;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties;

namespace Ixrorio.Metadata.MetaParents
{
    [ExcludeFromScan]
    public class MetaParentProvider : IMetaParentProvider
    {
        private readonly IFlattenedMetaParentProvider _flattenedMetaParentProvider;
        private readonly IMetaParentProviderReverseAttributeIndex _reverseAttributeIndex;

        public MetaParentProvider(IFlattenedMetaParentProvider flattenedMetaParentProvider,
            IMetaParentProviderReverseAttributeIndex reverseAttributeIndex)
        {
            _flattenedMetaParentProvider = flattenedMetaParentProvider;
            _reverseAttributeIndex = reverseAttributeIndex;
        }

        public bool IsParentValid(MetaParentKey metaParentKey)
        {
            // A null key is reported as invalid instead of being passed on to the flattened
            // provider.
            return metaParentKey != null && _flattenedMetaParentProvider.IsParentValid(metaParentKey.ParentName);
        }

        public ISet<MetaParentKey> GetAllMetaParentKeys()
        {
            // Builds a new set on each call, one key per parent name listed by the flattened
            // provider.
            return _flattenedMetaParentProvider.GetParents()
                .Select(x => new MetaParentKey(x))
                .ToSet();
        }

        public object GetParentAttributeValue(MetaParentKey metaParentKey, string parentAttributeName)
        {
            return _flattenedMetaParentProvider.GetAttributeValue(metaParentKey.ParentName, parentAttributeName);
        }

        public bool TryGetParentAttributeValue(MetaParentKey metaParentKey, string parentAttributeName, out object value)
        {
            return _flattenedMetaParentProvider.TryGetAttributeValue(metaParentKey.ParentName, parentAttributeName, out value);
        }

        public ISet<MetaParentKey> QueryMetaParentKeys(bool asDisjunction, params AttributeValue[] criteria)
        {
            // asDisjunction chooses between the union and the intersection of the per-criterion
            // matches.
            return _reverseAttributeIndex.QueryMetaParentKeys(asDisjunction, criteria);
        }
    }
}
