/*
 * Answers which parents have given attribute values by inverting the flattened provider's table
 * into an AttributeIndex, built once on the first query. Each criterion is looked up separately,
 * and the resulting key sets are then intersected or united.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container.Scanning;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaParents.Installed;
using Ixrorio.Metadata.MetaProperties;

namespace Ixrorio.Metadata.MetaParents
{
    [ExcludeFromScan]
    public class MetaParentProviderReverseAttributeIndex : IMetaParentProviderReverseAttributeIndex
    {
        private readonly IFlattenedMetaParentProvider _provider;
        private readonly Lazy<AttributeIndex<MetaParentKey, MetaParentsItem>> _reverseLookup;

        public MetaParentProviderReverseAttributeIndex(IFlattenedMetaParentProvider provider)
        {
            _provider = provider;
            // Lazy defers reading every parent's attributes until the first query and, with this
            // constructor, runs InitializeIndex only once even when several threads make that
            // first query at the same time.
            _reverseLookup = new Lazy<AttributeIndex<MetaParentKey, MetaParentsItem>>(InitializeIndex);
        }

        public ISet<MetaParentKey> QueryMetaParentKeys(bool asDisjunction, params AttributeValue[] criteria)
        {
            // With no criteria the result is empty in both modes rather than every parent;
            // Conjunction also relies on this check, because it calls First on the list of sets.
            if (criteria.Length == 0)
            {
                return new HashSet<MetaParentKey>();
            }

            var sets = new List<ISet<MetaParentKey>>();
            foreach (var attributeValue in criteria)
            {
                var indexResult = _reverseLookup.Value.ReverseLookup(attributeValue.Attribute, attributeValue.Value);
                sets.Add(indexResult);
            }

            // Example: criterion A matching {p1, p2} and criterion B matching {p2, p3} give {p2}
            // as a conjunction and {p1, p2, p3} as a disjunction.
            if (!asDisjunction)
            {
                return Conjunction(sets);
            }

            return Disjunction(sets);
        }

        private static ISet<MetaParentKey> Conjunction(IEnumerable<ISet<MetaParentKey>> sets)
        {
            // Copies the first set into a new HashSet so that IntersectWith never changes a set
            // returned by the index.
            var result = new HashSet<MetaParentKey>(sets.First());
            foreach (var set in sets.Skip(1))
            {
                result.IntersectWith(set);
            }
            return result;
        }

        private static ISet<MetaParentKey> Disjunction(IEnumerable<ISet<MetaParentKey>> sets)
        {
            var result = new HashSet<MetaParentKey>();
            foreach (var set in sets)
            {
                result.UnionWith(set);
            }
            return result;
        }

        private AttributeIndex<MetaParentKey, MetaParentsItem> InitializeIndex()
        {
            // Indexes the same attribute names the flattened provider stores: the public property
            // names of MetaParentsItem.
            var attributes = typeof(MetaParentsItem)
                .GetProperties()
                .Select(x => x.Name)
                .ToArray();

            var index = new AttributeIndex<MetaParentKey, MetaParentsItem>();
            foreach (var parent in _provider.GetParents())
            {
                var metaPropertyKey = new MetaParentKey(parent);
                IndexAttributes(parent, attributes, index, metaPropertyKey);
            }
            return index;
        }

        private void IndexAttributes(string parent,
            string[] attributes,
            AttributeIndex<MetaParentKey, MetaParentsItem> index,
            MetaParentKey metaPropertyKey)
        {
            foreach (var attribute in attributes)
            {
                var value = _provider.GetAttributeValue(parent, attribute);
                index.IndexItem(metaPropertyKey, attribute, value);
            }
        }
    }
}
