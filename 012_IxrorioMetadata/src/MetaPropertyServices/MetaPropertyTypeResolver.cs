namespace Ixrorio.Metadata.MetaPropertyServices
{
    using System;
    using Meldemex.Core.Container;
    using Core.Primitives;
    using MetaProperties.Types;
    using MetaPropertyAttributes;

    /// <summary>
    /// The Value of a property has the .NET type of its SqlDataType; any other attribute has the
    /// type of its AttributeExpressionType, or object when the attribute has none. The property
    /// model is taken through a factory, because compiling the model's own expressions asks for
    /// these types.
    /// </summary>
    public class MetaPropertyTypeResolver : IMetaPropertyTypeResolver
    {
        private readonly IFactory<IMetaPropertyProviderModel> _metaPropertyProviderModel;
        private readonly IMetadataAttributesProvider _metadataAttributesProvider;

        public MetaPropertyTypeResolver(IFactory<IMetaPropertyProviderModel> metaPropertyProviderModel, IMetadataAttributesProvider metadataAttributesProvider)
        {
            _metaPropertyProviderModel = metaPropertyProviderModel;
            _metadataAttributesProvider = metadataAttributesProvider;
        }

        public Type GetDotNetTypeFor(string parent, string property, string attribute)
        {
            if (attribute == "Value")
            {
                return _metaPropertyProviderModel.Create().GetProperty(new MetaPropertyKey(new MetaParentKey(parent), property)).GetDotNetType();
            }

            var expressionType = _metadataAttributesProvider.GetAttribute(attribute).AttributeExpressionType;
            return expressionType.HasValue ? expressionType.Value.ToDotNetType() : typeof(object);
        }
    }
}
