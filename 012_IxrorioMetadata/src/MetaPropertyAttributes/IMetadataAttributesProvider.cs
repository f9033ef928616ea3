/*
 * Gives MetaPropertyAttributesItem definitions, one by name or all, and the default value of a
 * named attribute.
 */
namespace Ixrorio.Metadata.MetaPropertyAttributes
{
    using System.Collections.Generic;

    public interface IMetadataAttributesProvider
    {
        MetaPropertyAttributesItem GetAttribute(string attributeName);
        IEnumerable<MetaPropertyAttributesItem> GetAttributes();
        object GetDefaultValue(string attributeName);
    }
}
