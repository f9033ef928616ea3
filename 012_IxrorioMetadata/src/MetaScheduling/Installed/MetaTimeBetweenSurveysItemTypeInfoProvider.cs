using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Ixrorio.Metadata.MetaScheduling.Installed
{
    /// <summary>
    /// The attributes of a time-between-surveys item are the public properties of MetaTimeBetweenSurveysItem,
    /// read by name.
    /// </summary>
    public class MetaTimeBetweenSurveysItemTypeInfoProvider : IMetaTimeBetweenSurveysItemTypeInfoProvider
    {
        private static readonly Lazy<Dictionary<string, PropertyInfo>> Properties =
            new Lazy<Dictionary<string, PropertyInfo>>(() => typeof(MetaTimeBetweenSurveysItem).GetProperties().ToDictionary(x => x.Name));

        public string[] GetAttributeNames()
        {
            return Properties.Value.Keys.ToArray();
        }

        public object GetAttributeValue(MetaTimeBetweenSurveysItem item, string attribute)
        {
            PropertyInfo property;
            if (!Properties.Value.TryGetValue(attribute, out property))
            {
                throw new NotImplementedException("The attribute '" + attribute + "' is not an attribute of MetaTimeBetweenSurveysItem.");
            }
            return property.GetValue(item, null);
        }
    }
}
