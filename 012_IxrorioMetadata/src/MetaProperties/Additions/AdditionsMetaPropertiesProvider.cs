using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Collections;
using Meldemex.Core.Container.Scanning;
using Ixrorio.Core.Dsl.Compiler;
using Ixrorio.Metadata.MetaProperties.Installed;
using Ixrorio.Metadata.MetaPropertyAttributes;

namespace Ixrorio.Metadata.MetaProperties.Additions
{
    /// <summary>
    /// The properties the customer added, with one entry for every known attribute, built the way
    /// the installed properties are: the stored value (converted to the attribute's type) comes
    /// first, then the attribute's default; the Parent attribute falls back to the parent's name.
    /// Expressions compile on first use, their dependencies are read at load.
    /// </summary>
    [ExcludeFromScan]
    public class AdditionsMetaPropertiesProvider : MetaPropertiesProviderBase, IAdditionsMetaPropertiesProvider
    {
        private readonly IAdditionsMetaPropertiesDataLoader _dataLoader;
        private readonly IMetadataAttributesProvider _metadataAttributesProvider;
        private readonly IDependentPropertyExpressionCompiler _dependentPropertyExpressionCompiler;
        private readonly IMetadataExpressionCompiler _metadataExpressionCompiler;
        private readonly IMetaPropertiesItemTypeInfoProvider _typeInfoProvider;

        public AdditionsMetaPropertiesProvider(IAdditionsMetaPropertiesDataLoader dataLoader, IMetadataAttributesProvider metadataAttributesProvider, IDependentPropertyExpressionCompiler dependentPropertyExpressionCompiler, IMetadataExpressionCompiler metadataExpressionCompiler, IMetaPropertiesItemTypeInfoProvider typeInfoProvider)
        {
            _dataLoader = dataLoader;
            _metadataAttributesProvider = metadataAttributesProvider;
            _dependentPropertyExpressionCompiler = dependentPropertyExpressionCompiler;
            _metadataExpressionCompiler = metadataExpressionCompiler;
            _typeInfoProvider = typeInfoProvider;
        }

        protected override ThreeDimHashtable<string, string, string, BootstrapMetadataPropertyAttribute> InitializeInner()
        {
            var dim = new ThreeDimHashtable<string, string, string, BootstrapMetadataPropertyAttribute>(true);
            var attributes = _metadataAttributesProvider.GetAttributes().ToArray();
            var properties = _dataLoader.GetItems().Select(x => Tuple.Create(x.ParentName, x.PropertyName)).Distinct();

            foreach (var property in properties)
            {
                foreach (var attribute in attributes)
                {
                    dim[property.Item1, property.Item2, attribute.Name] = InitializeAttribute(property.Item1, property.Item2, attribute);
                }
            }
            return dim;
        }

        private BootstrapMetadataPropertyAttribute InitializeAttribute(string parent, string property, MetaPropertyAttributesItem attributesItem)
        {
            var name = attributesItem.Name;
            var valueIsExpression = attributesItem.ValueIsExpression ?? false;

            string stored;
            var value = _dataLoader.TryGetAttributeValue(parent, property, name, out stored)
                ? _typeInfoProvider.ConvertFromString(name, stored)
                : name == "Parent" ? parent : _metadataAttributesProvider.GetDefaultValue(name);

            var compiledLazy = valueIsExpression && value != null
                ? new Lazy<Func<Meldemex.Core.Container.IExpressionScope, object>>(() => _metadataExpressionCompiler.CompileExpression(parent, property, (string)value))
                : null;

            var dependencies = (valueIsExpression && value != null
                ? _dependentPropertyExpressionCompiler.Compile((string)value).Select(x => new BootstrapMetadataDependency(x.Parent, x.Property, x.Trait))
                : Enumerable.Empty<BootstrapMetadataDependency>()).ToArray();

            return new BootstrapMetadataPropertyAttribute(parent, property, name, value,
                attributesItem.FailOnCircularDependencies ?? false, compiledLazy,
                new Lazy<IEnumerable<BootstrapMetadataDependency>>(() => dependencies));
        }
    }
}
