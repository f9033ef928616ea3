/*
 * Contract for reading string attribute values by parent, property and attribute name, with a Try
 * lookup, an existence check and a listing of all AdditionData entries.
 */
namespace Ixrorio.Metadata.MetaProperties.Additions
{
    using System.Collections.Generic;

    public interface IAdditionsMetaPropertiesDataLoader
    {
        string GetAttributeValue(string parent, string property, string attribute);
        bool TryGetAttributeValue(string parent, string property, string attribute, out string attributeValue);
        bool HasItem(string parent, string property, string attribute);
        IEnumerable<AdditionsMetaPropertiesDataLoader.AdditionData> GetItems();
    }
}
