using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Ixrorio.Metadata.MetaProperties.Installed
{
    /// <summary>
    /// The attributes of a property item are the public properties of MetaPropertiesItem, read by
    /// name. Text is converted to an attribute's type as MetaPropertiesProviderBase.ChangeProperty
    /// does it: string attributes (all expressions among them) keep the text as it is.
    /// </summary>
    public class MetaPropertiesItemTypeInfoProvider : IMetaPropertiesItemTypeInfoProvider
    {
        private static readonly Lazy<Dictionary<string, PropertyInfo>> Properties =
            new Lazy<Dictionary<string, PropertyInfo>>(() => typeof(MetaPropertiesItem).GetProperties().ToDictionary(x => x.Name));

        public string[] GetAttributeNames()
        {
            return Properties.Value.Keys.ToArray();
        }

        public object GetAttributeValue(MetaPropertiesItem metaPropertiesItem, string attribute)
        {
            PropertyInfo property;
            if (!Properties.Value.TryGetValue(attribute, out property))
            {
                throw new NotImplementedException("The attribute '" + attribute + "' is not an attribute of MetaPropertiesItem.");
            }
            return property.GetValue(metaPropertiesItem, null);
        }

        public object ConvertFromString(string attribute, string value)
        {
            return value == null ? null : MetaPropertiesProviderBase.ChangeProperty(attribute, value);
        }
    }
}
