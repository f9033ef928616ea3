/*
 * Builds the bootstrap attribute table for metadata properties loaded from installed data, keyed
 * by parent, property and attribute name. InitializeInner loads the property items and the
 * attribute definitions and checks each item's parent against the installed parents. It then
 * writes one entry for each item and attribute pair. Each entry merges the installed value, or the
 * attribute's default, with whatever the code-installed provider defines for the same triple. The
 * code-installed expression takes precedence, and its dependencies are combined with those found
 * in the installed expression. Expression compilation and dependency merging are deferred through
 * Lazy values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Collections;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Extensions;
using Ixrorio.Core.Dsl.Compiler;
using Ixrorio.Metadata.MetaParents.Installed;
using Ixrorio.Metadata.MetaProperties.CodeInstalled;
using Ixrorio.Metadata.MetaPropertyAttributes;

namespace Ixrorio.Metadata.MetaProperties.Installed
{
    [ExcludeFromScan]
    public class InstalledMetaPropertiesProvider : MetaPropertiesProviderBase, IInstalledMetaPropertiesProvider
    {
        private readonly IInstalledMetaParentProvider _installedMetaParentProvider;
        private readonly IInstalledMetaPropertiesDataLoader _dataLoader;
        private readonly IMetadataAttributesProvider _metadataAttributesProvider;
        private readonly IDependentPropertyExpressionCompiler _dependentPropertyExpressionCompiler;
        private readonly IMetadataExpressionCompiler _metadataExpressionCompiler;
        private readonly ICodeInstalledMetaPropertiesProvider _codeInstalledMetaPropertiesProvider;
        private readonly IMetaPropertiesItemTypeInfoProvider _metaPropertiesItemTypeInfoProvider;

        public InstalledMetaPropertiesProvider(IInstalledMetaParentProvider installedMetaParentProvider,
            IInstalledMetaPropertiesDataLoader dataLoader,
            IMetadataAttributesProvider metadataAttributesProvider,
            IDependentPropertyExpressionCompiler dependentPropertyExpressionCompiler,
            IMetadataExpressionCompiler metadataExpressionCompiler,
            ICodeInstalledMetaPropertiesProvider codeInstalledMetaPropertiesProvider,
            IMetaPropertiesItemTypeInfoProvider metaPropertiesItemTypeInfoProvider)
        {
            _installedMetaParentProvider = installedMetaParentProvider;
            _dataLoader = dataLoader;
            _metadataAttributesProvider = metadataAttributesProvider;
            _dependentPropertyExpressionCompiler = dependentPropertyExpressionCompiler;
            _metadataExpressionCompiler = metadataExpressionCompiler;
            _codeInstalledMetaPropertiesProvider = codeInstalledMetaPropertiesProvider;
            _metaPropertiesItemTypeInfoProvider = metaPropertiesItemTypeInfoProvider;
        }

        protected override ThreeDimHashtable<string, string, string, BootstrapMetadataPropertyAttribute> InitializeInner()
        {
            var retval =new ThreeDimHashtable<string, string, string, BootstrapMetadataPropertyAttribute>(true);
            var items = _dataLoader.GetItems();
            // Materialised once because the same attribute list is walked again for every item.
            var attributes = _metadataAttributesProvider.GetAttributes().ToArray();

            foreach (var item in items)
            {
                // A single item whose parent is unknown aborts the whole load with an
                // IxrorioException; it is not skipped.
                if (!_installedMetaParentProvider.IsParentValid(item.Parent))
                {
                    throw new Core.IxrorioException("Parent '{0}' is defined in properties xml but not in parents xml.", new object[] { item.Parent });
                }
                InitializeItemAttributes(attributes, item, retval);
            }

            return retval;
        }

        private void InitializeItemAttributes(IEnumerable<MetaPropertyAttributesItem> attributes, MetaPropertiesItem item,
            ThreeDimHashtable<string, string, string, BootstrapMetadataPropertyAttribute> dim)
        {
            // Every attribute definition is written for every item, even when the item gives no
            // value. For example, 3 items and 10 attribute definitions give 30 writes.
            foreach (var attributesItem in attributes)
            {
                var addedAttribute = InitializeAttribute(attributesItem, item);
                dim[addedAttribute.Parent, addedAttribute.Property, addedAttribute.Attribute] = addedAttribute;
            }
        }

        private BootstrapMetadataPropertyAttribute InitializeAttribute(MetaPropertyAttributesItem attributesItem, MetaPropertiesItem item)
        {
            BootstrapMetadataPropertyAttribute codeInstalledAttribute;
            // The boolean result is not used. The code below relies on codeInstalledAttribute
            // being null when no code-installed entry exists, and then falls back to installed
            // data alone.
            _codeInstalledMetaPropertiesProvider.TryGetAttribute(item.Parent, item.Name, attributesItem.Name, out codeInstalledAttribute);
            // A missing ValueIsExpression flag counts as false, so the value is treated as a
            // literal.
            var isExpression = attributesItem.ValueIsExpression ?? false;

            // The item's own value wins, and only a null value falls back to the attribute's
            // default.
            var value = _metaPropertiesItemTypeInfoProvider.GetAttributeValue(item, attributesItem.Name) ?? _metadataAttributesProvider.GetDefaultValue(attributesItem.Name);
            
            // Precedence starts with a code-installed ValueExpression. Otherwise, for expression
            // attributes with a value, the installed string is compiled lazily; otherwise the
            // result is null. The cast assumes expression values are strings.
            var expressionOverride = (codeInstalledAttribute != null ? codeInstalledAttribute.ValueExpression : null) ??
                (!isExpression || value == null ? null : 
                    new Lazy<System.Func<Meldemex.Core.Container.IExpressionScope, object>>(() => _metadataExpressionCompiler.CompileExpression(item.Parent, item.Name, (string)value)));

            // Dependencies are parsed eagerly from the installed expression text, even when a
            // code-installed expression overrides that expression. Values that are not
            // expressions, or are null, give none.
            var installedDependencies = (isExpression && value != null 
                ? _dependentPropertyExpressionCompiler.Compile((string)value).Select(x => new BootstrapMetadataDependency(x.Parent, x.Property, x.Trait)) 
                : Enumerable.Empty<BootstrapMetadataDependency>()).ToArray();
            var codeDependencies = codeInstalledAttribute != null ? codeInstalledAttribute.Dependencies : null;
            // With code dependencies, the result is their union with the installed ones,
            // de-duplicated; for example, {A,B} and {B,C} give {A,B,C}. Without code dependencies,
            // the installed ones are used alone.
            var dependencies = new Lazy<IEnumerable<BootstrapMetadataDependency>>(() => (codeDependencies == null ? null : codeDependencies.Value.Union(installedDependencies).ToSet().ToArray()) ?? installedDependencies.ToArray());

            // The input expression and the inactivation contexts come only from code-installed
            // data; installed items never supply them.
            var inputExpressionOverride = codeInstalledAttribute != null ? codeInstalledAttribute.InputExpression : null;
            var inactivationContexts = codeInstalledAttribute != null ? codeInstalledAttribute.InactivationContexts : null;
            // FailOnCircularDependencies defaults to false when the attribute definition leaves it
            // unset.
            return new BootstrapMetadataPropertyAttribute(item.Parent,
                item.Name,
                attributesItem.Name,
                value,
                attributesItem.FailOnCircularDependencies ?? false,
                expressionOverride,
                dependencies,
                inputExpressionOverride,
                inactivationContexts);
        }

    }
}
