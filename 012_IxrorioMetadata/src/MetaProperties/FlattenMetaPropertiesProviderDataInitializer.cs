/*
 * Builds the flattened attribute table by merging three layers of property definitions: installed,
 * additions and overrides. Parents and properties come only from the installed and addition
 * layers, so overrides can change attributes of existing properties but cannot introduce new ones.
 * Every property gets one entry per catalogued attribute name, chosen by precedence or filled with
 * a placeholder, and its Value entry is then pointed at its OutputExpression entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Collections;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Extensions;
using Ixrorio.Metadata.MetaProperties.Additions;
using Ixrorio.Metadata.MetaProperties.Installed;
using Ixrorio.Metadata.MetaProperties.Overrides;
using Ixrorio.Metadata.MetaPropertyAttributes;

namespace Ixrorio.Metadata.MetaProperties
{
    [ExcludeFromScan]
    public class FlattenMetaPropertiesProviderDataInitializer : IFlattenMetaPropertiesProviderDataInitializer
    {
        private readonly IInstalledMetaPropertiesProvider _installedMetaPropertiesProvider;
        private readonly IAdditionsMetaPropertiesProvider _additionsMetaPropertiesProvider;
        private readonly IOverridesMetaPropertiesProvider _overridesMetaPropertiesProvider;
        private readonly IMetadataAttributesProvider _metadataAttributesProvider;

        public FlattenMetaPropertiesProviderDataInitializer(IInstalledMetaPropertiesProvider installedMetaPropertiesProvider, IAdditionsMetaPropertiesProvider additionsMetaPropertiesProvider, IOverridesMetaPropertiesProvider overridesMetaPropertiesProvider, IMetadataAttributesProvider metadataAttributesProvider)
        {
            _installedMetaPropertiesProvider = installedMetaPropertiesProvider;
            _additionsMetaPropertiesProvider = additionsMetaPropertiesProvider;
            _overridesMetaPropertiesProvider = overridesMetaPropertiesProvider;
            _metadataAttributesProvider = metadataAttributesProvider;
        }

        public ThreeDimHashtable<string, string, string, BootstrapMetadataPropertyAttribute> Initialize()
        {
            var result = new ThreeDimHashtable<string, string, string, BootstrapMetadataPropertyAttribute>(true);
            // The union means a parent present in either source, or both, is initialized once.
            var parents = _installedMetaPropertiesProvider.GetParents().ToSet();
            parents.UnionWith(_additionsMetaPropertiesProvider.GetParents());
            foreach (var p in parents)
            {
                InitializeParent(p, result);
            }
            return result;
        }

        private void InitializeParent(string parent, ThreeDimHashtable<string, string, string, BootstrapMetadataPropertyAttribute> dim)
        {
            var properties = new HashSet<string>();

            if (_installedMetaPropertiesProvider.HasParent(parent))
            {
                // HasParent guards each lookup, so a parent known to only one layer still collects
                // that layer's properties.
                properties.UnionWith(_installedMetaPropertiesProvider.GetProperties(parent));
            }

            if (_additionsMetaPropertiesProvider.HasParent(parent))
            {
                properties.UnionWith(_additionsMetaPropertiesProvider.GetProperties(parent));
            }

            foreach (var p in properties)
            {
                InitializeProperty(parent, p, dim);
            }
        }

        private void InitializeProperty(string parent, string property, ThreeDimHashtable<string, string, string, BootstrapMetadataPropertyAttribute> dim)
        {
            // Iterates the full attribute catalogue, so every property gets an entry for each
            // catalogued name even when no layer defines it.
            foreach (var a in _metadataAttributesProvider.GetAttributes())
            {
                InitializeAttribute(parent, property, a, dim);
            }
            // Runs after the loop, so it replaces whatever was written for "Value" and makes both
            // names share one attribute object.
            dim[parent, property, "Value"] = dim[parent, property, "OutputExpression"];
        }

        private void InitializeAttribute(string parent, string property, MetaPropertyAttributesItem attribute, ThreeDimHashtable<string, string, string, BootstrapMetadataPropertyAttribute> dim)
        {
            BootstrapMetadataPropertyAttribute installedAttribute;
            // The boolean results are ignored; Coalesce works only from the out values.
            _installedMetaPropertiesProvider.TryGetAttribute(parent, property, attribute.Name, out installedAttribute);

            BootstrapMetadataPropertyAttribute addedAttribute;
            _additionsMetaPropertiesProvider.TryGetAttribute(parent, property, attribute.Name, out addedAttribute);

            BootstrapMetadataPropertyAttribute overridenAttribute;
            _overridesMetaPropertiesProvider.TryGetAttribute(parent, property, attribute.Name, out overridenAttribute);

            var coalesced = Coalesce(parent, property, attribute, installedAttribute, addedAttribute, overridenAttribute);

            dim[parent, property, attribute.Name] = coalesced;
        }

        private static BootstrapMetadataPropertyAttribute Coalesce(string parent, string property, MetaPropertyAttributesItem attribute, BootstrapMetadataPropertyAttribute installed, BootstrapMetadataPropertyAttribute addition, BootstrapMetadataPropertyAttribute @override)
        {
            // Precedence is override, then addition, then installed: with an addition and an
            // installed entry but no override, the addition wins.
            var result = @override ?? addition ?? installed;
            if (result == null)
            {
                // The Parent attribute defaults to the parent's own name, so parent "P", property
                // "X" gets value "P"; every other missing attribute gets a null value.
                if (attribute.Name == "Parent")
                {
                    // A null ValueExpression marks the placeholder as not calculated, and an unset
                    // FailOnCircularDependencies becomes false.
                    return new BootstrapMetadataPropertyAttribute(parent, property, attribute.Name, parent, attribute.FailOnCircularDependencies.GetValueOrDefault(), null, EmptyDependencies);
                }

                return new BootstrapMetadataPropertyAttribute(parent, property, attribute.Name, null, attribute.FailOnCircularDependencies.GetValueOrDefault(), null, EmptyDependencies);
            }
            return result;
        }

        /// <summary>
        /// One shared empty dependency list serves every placeholder.
        /// </summary>
        private static readonly Lazy<IEnumerable<BootstrapMetadataDependency>> EmptyDependencies = new Lazy<IEnumerable<BootstrapMetadataDependency>>(Enumerable.Empty<BootstrapMetadataDependency>);
    }
}
