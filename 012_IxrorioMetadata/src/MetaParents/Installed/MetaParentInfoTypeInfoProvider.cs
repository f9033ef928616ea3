using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Ixrorio.Metadata.MetaParents.Installed
{
    /// <summary>
    /// The attributes of a parent item are the public properties of MetaParentsItem, read by name.
    /// </summary>
    public class MetaParentInfoTypeInfoProvider : IMetaParentInfoTypeInfoProvider
    {
        private static readonly Lazy<Dictionary<string, PropertyInfo>> Properties =
            new Lazy<Dictionary<string, PropertyInfo>>(() => typeof(MetaParentsItem).GetProperties().ToDictionary(x => x.Name));

        public string[] GetAttributeNames()
        {
            return Properties.Value.Keys.ToArray();
        }

        public object GetAttributeValue(MetaParentsItem metaParentsItem, string attribute)
        {
            PropertyInfo property;
            if (!Properties.Value.TryGetValue(attribute, out property))
            {
                throw new NotImplementedException("The attribute '" + attribute + "' is not an attribute of MetaParentsItem.");
            }
            return property.GetValue(metaParentsItem, null);
        }
    }
}
