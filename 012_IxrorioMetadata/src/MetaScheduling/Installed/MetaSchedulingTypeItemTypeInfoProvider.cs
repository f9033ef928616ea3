using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Ixrorio.Metadata.MetaScheduling.Installed
{
    /// <summary>
    /// The attributes of a scheduling type item are the public properties of MetaSchedulingTypeItem,
    /// read by name.
    /// </summary>
    public class MetaSchedulingTypeItemTypeInfoProvider : IMetaSchedulingTypeItemTypeInfoProvider
    {
        private static readonly Lazy<Dictionary<string, PropertyInfo>> Properties =
            new Lazy<Dictionary<string, PropertyInfo>>(() => typeof(MetaSchedulingTypeItem).GetProperties().ToDictionary(x => x.Name));

        public string[] GetAttributeNames()
        {
            return Properties.Value.Keys.ToArray();
        }

        public object GetAttributeValue(MetaSchedulingTypeItem item, string attribute)
        {
            PropertyInfo property;
            if (!Properties.Value.TryGetValue(attribute, out property))
            {
                throw new NotImplementedException("The attribute '" + attribute + "' is not an attribute of MetaSchedulingTypeItem.");
            }
            return property.GetValue(item, null);
        }
    }
}
