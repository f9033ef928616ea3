/*
 * Builds the override layer of meta property attributes. All stored overrides are loaded once and
 * indexed by parent, property and attribute name, then matched against the known attribute
 * definitions. For each parent and property, only overrides whose attribute name appears among the
 * definitions become BootstrapMetadataPropertyAttribute entries, and the rest are dropped. Values
 * are converted from their stored strings by attribute name. Expression attributes also get a
 * lazily compiled delegate and a lazily built dependency list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Collections;
using Ixrorio.Contracts.Metadata.MetaProperties;
using Ixrorio.Core.Dsl.Compiler;
using Ixrorio.Metadata.MetaProperties.Installed;
using Ixrorio.Metadata.MetaPropertyAttributes;

namespace Ixrorio.Metadata.MetaProperties.Overrides
{
    [ExcludeFromScan]
    public class OverridesMetaPropertiesProvider : MetaPropertiesProviderBase, IOverridesMetaPropertiesProvider
    {
        private readonly IMetadataPropertyOverrideProvider _metadataPropertyOverrideProvider;
        private readonly IMetadataAttributesProvider _metadataAttributesProvider;
        private readonly IDependentPropertyExpressionCompiler _dependentPropertyExpressionCompiler;
        private readonly IMetadataExpressionCompiler _metadataExpressionCompiler;
        private readonly IMetaPropertiesItemTypeInfoProvider _typeInfoProvider;

        public OverridesMetaPropertiesProvider(IMetadataPropertyOverrideProvider metadataPropertyOverrideProvider, IMetadataAttributesProvider metadataAttributesProvider, IDependentPropertyExpressionCompiler dependentPropertyExpressionCompiler, IMetadataExpressionCompiler metadataExpressionCompiler, IMetaPropertiesItemTypeInfoProvider typeInfoProvider)
        {
            _metadataPropertyOverrideProvider = metadataPropertyOverrideProvider;
            _metadataAttributesProvider = metadataAttributesProvider;
            _dependentPropertyExpressionCompiler = dependentPropertyExpressionCompiler;
            _metadataExpressionCompiler = metadataExpressionCompiler;
            _typeInfoProvider = typeInfoProvider;
        }

        /// <summary>
        /// Queries once per initialisation; the returned table holds one entry for each matched
        /// parent, property and attribute.
        /// </summary>
        protected override ThreeDimHashtable<string, string, string, BootstrapMetadataPropertyAttribute> InitializeInner()
        {
            var dim = new ThreeDimHashtable<string, string, string, BootstrapMetadataPropertyAttribute>(true);

            var lookupItems = GetQueryLookupItems(PerformQuery());
            // Materialised so the attribute definitions are read once rather than once per
            // property.
            var attributes = _metadataAttributesProvider.GetAttributes().ToArray();

            foreach (var parent in lookupItems.GetFirstLevelKeys())
            {
                InitializeParent(parent, lookupItems, attributes, dim);
            }
            return dim;
        }

        private void InitializeParent(string parent, ThreeDimHashtable<string, string, string, MetaPropertyOverrideData> lookupItems, IEnumerable<MetaPropertyAttributesItem> attributes, ThreeDimHashtable<string, string, string, BootstrapMetadataPropertyAttribute> dim)
        {
            foreach (var property in lookupItems.GetSecondLevelKeys(parent))
            {
                InitializeProperty(parent, property, lookupItems, attributes, dim);
            }
        }

        private void InitializeProperty(string parent, string property, ThreeDimHashtable<string, string, string, MetaPropertyOverrideData> lookupItems, IEnumerable<MetaPropertyAttributesItem> attributes, ThreeDimHashtable<string, string, string, BootstrapMetadataPropertyAttribute> dim)
        {
            foreach (var attribute in attributes)
            {
                MetaPropertyOverrideData item;
                // A missing key leaves item null, and the next check skips that attribute.
                lookupItems.TryGet(parent, property, attribute.Name, out item);

                if (item == null)
                    continue;

                var metadataPropertyAttribute = InitializeAttribute(parent, property, attribute, item);
                // The keys come from the built attribute, which carries the parent, property and
                // name passed in.
                dim[metadataPropertyAttribute.Parent, metadataPropertyAttribute.Property, metadataPropertyAttribute.Attribute] = metadataPropertyAttribute;
            }
        }

        private BootstrapMetadataPropertyAttribute InitializeAttribute(string parent, string property, MetaPropertyAttributesItem attributesItem, MetaPropertyOverrideData item)
        {
            var name = attributesItem.Name;

            // A null ValueIsExpression counts as false, and so does a null
            // FailOnCircularDependencies below.
            var valueIsExpression = attributesItem.ValueIsExpression ?? default(bool);

            // Conversion depends on the attribute name. For expression attributes the result must
            // be a string, because it is cast to string below.
            var value = item == null ? null : _typeInfoProvider.ConvertFromString(name, item.Value);

            // The expression is only compiled when the delegate is first used, so a compile
            // failure surfaces then.
            var compiledLazy = valueIsExpression && value != null
                ? new System.Lazy<System.Func<Meldemex.Core.Container.IExpressionScope, object>>(() =>
                    _metadataExpressionCompiler.CompileExpression(parent, property, (string)value))
                : null;

            // Compile runs right away; only the mapping to BootstrapMetadataDependency is
            // deferred.
            var dependencies = valueIsExpression && value != null
                ? _dependentPropertyExpressionCompiler.Compile((string)value)
                    .Select(x => new BootstrapMetadataDependency(x.Parent, x.Property, x.Trait))
                : Enumerable.Empty<BootstrapMetadataDependency>();

            // The first access copies the dependencies into an array and later accesses reuse it.
            // Non-expression attributes get an empty list.
            var dependenciesLazy = new Lazy<IEnumerable<BootstrapMetadataDependency>>(() => dependencies.ToArray());

            return new BootstrapMetadataPropertyAttribute(
                parent, property, name, value,
                attributesItem.FailOnCircularDependencies ?? default(bool), compiledLazy, dependenciesLazy);
        }

        private IEnumerable<MetaPropertyOverrideData> PerformQuery()
        {
            return _metadataPropertyOverrideProvider.GetMetadataPropertyOverrides().ToArray();
        }

        /// <summary>
        /// Indexes the overrides by parent, property and attribute name for the TryGet lookups in
        /// InitializeProperty.
        /// </summary>
        private static ThreeDimHashtable<string, string, string, MetaPropertyOverrideData> GetQueryLookupItems(IEnumerable<MetaPropertyOverrideData> query)
        {
            var dim = new ThreeDimHashtable<string, string, string, MetaPropertyOverrideData>(true);
            foreach (var item in query)
            {
                dim[item.ParentName, item.PropertyName, item.AttributeName] = item;
            }
            return dim;
        }
    }
}
