/*
 * Indexes every property's non-expression attribute values so that callers can find the property
 * keys that have given attribute values. The index is built lazily on the first query by walking
 * every parent and property of the flattened provider. Each criterion's lookup result is then
 * either intersected across criteria or merged into a union.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container.Scanning;
using Ixrorio.Core;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties.Installed;
using Ixrorio.Metadata.MetaPropertyAttributes;

namespace Ixrorio.Metadata.MetaProperties {
    [ExcludeFromScan]
    public class MetaPropertyProviderReverseAttributeIndex : IMetaPropertyProviderReverseAttributeIndex {
        private readonly IFlattenMetaPropertiesProvider _provider;
        private readonly IMetaPropertyAttributeBehaviorProvider _attributeBehaviorProvider;
        /// <summary>
        /// Filled once by InitializeIndex on the first query, so later changes to the provider's
        /// values are not reflected.
        /// </summary>
        private readonly Lazy<AttributeIndex<MetaPropertyKey, MetaPropertiesItem>> _reverseLookup;

        public MetaPropertyProviderReverseAttributeIndex(IFlattenMetaPropertiesProvider provider, IMetaPropertyAttributeBehaviorProvider attributeBehaviorProvider) {
            _provider = provider;
            _attributeBehaviorProvider = attributeBehaviorProvider;
            _reverseLookup = new Lazy<AttributeIndex<MetaPropertyKey, MetaPropertiesItem>>(InitializeIndex);
        }

        /// <summary>
        /// Returns an empty set for zero criteria, not every key. For example, if A matches {k1,
        /// k2} and B matches {k2, k3}, the conjunction is {k2} and the disjunction is {k1, k2, k3}.
        /// </summary>
        public ISet<MetaPropertyKey> QueryMetaPropertyKeys(bool asDisjunction, params AttributeValue[] criteria) {
            if (criteria.Length == 0) {
                return new HashSet<MetaPropertyKey>();
            }
            var sets = new List<ISet<MetaPropertyKey>>();
            foreach (var c in criteria) {
                var set = _reverseLookup.Value.ReverseLookup(c.Attribute, c.Value);
                sets.Add(set);
            }
            if (asDisjunction == false) {
                return Conjunction(sets);
            }
            return Disjunction(sets);
        }

        /// <summary>
        /// Only reached with at least one set, because the caller returns early on empty criteria,
        /// so First() always has an element.
        /// </summary>
        private static ISet<MetaPropertyKey> Conjunction(IEnumerable<ISet<MetaPropertyKey>> sets) {
            // Copies the first set so that IntersectWith never changes the set that ReverseLookup
            // returned.
            var set = new HashSet<MetaPropertyKey>(sets.First());
            foreach (var otherSet in sets.Skip(1)) {
                set.IntersectWith(otherSet);
            }
            return set;
        }

        private static ISet<MetaPropertyKey> Disjunction(IEnumerable<ISet<MetaPropertyKey>> sets) {
            var set = new HashSet<MetaPropertyKey>();
            foreach (var otherSet in sets) {
                set.UnionWith(otherSet);
            }
            return set;
        }

        private AttributeIndex<MetaPropertyKey, MetaPropertiesItem> InitializeIndex() {
            // Expression attributes are left out because the index stores each attribute's Value,
            // which InitializeAttribute leaves null for expression entries.
            var attributes = _attributeBehaviorProvider.GetAttributes()
                .Where(x => IsAttributeExpression(x) == false)
                .ToArray();

            var index = new AttributeIndex<MetaPropertyKey, MetaPropertiesItem>();
            foreach (var parent in _provider.GetParents()) {
                var mpKey = new MetaParentKey(parent);
                var properties = _provider.GetProperties(parent);
                IndexProperties(parent, properties, mpKey, attributes, index);
            }

            return index;
        }

        private void IndexProperties(string parent, IEnumerable<string> properties, MetaParentKey metaParentKey, string[] attributes, AttributeIndex<MetaPropertyKey, MetaPropertiesItem> index) {
            foreach (var property in properties) {
                var metaPropertyKey = new MetaPropertyKey(metaParentKey, property);
                IndexAttributes(property, attributes, parent, index, metaPropertyKey);
            }
        }

        private void IndexAttributes(string property, string[] attributes, string parent, AttributeIndex<MetaPropertyKey, MetaPropertiesItem> index, MetaPropertyKey metaPropertyKey) {
            foreach (var attribute in attributes) {
                // Reads the attribute for every property, so every property is expected to carry
                // each non-expression attribute.
                var value = _provider.GetAttribute(parent, property, attribute).Value;
                index.IndexItem(metaPropertyKey, attribute, value);
            }
        }

        private bool IsAttributeExpression(string x) {
            // Compared with true, so an attribute with no ValueIsExpression behaviour counts as
            // non-expression and is indexed.
            return _attributeBehaviorProvider.GetBehaviorValue(x, y => y.ValueIsExpression) == true;
        }
    }
}
