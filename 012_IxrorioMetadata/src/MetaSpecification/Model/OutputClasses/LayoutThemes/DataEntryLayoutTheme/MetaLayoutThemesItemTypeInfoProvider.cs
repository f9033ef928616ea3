using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.DataEntryLayoutTheme
{
    /// <summary>
    /// The attributes of a layout theme item are the public properties of MetaLayoutThemesItem,
    /// read by name.
    /// </summary>
    public class MetaLayoutThemesItemTypeInfoProvider : IMetaLayoutThemesItemTypeInfoProvider
    {
        private static readonly Lazy<Dictionary<string, PropertyInfo>> Properties =
            new Lazy<Dictionary<string, PropertyInfo>>(() => typeof(MetaLayoutThemesItem).GetProperties().ToDictionary(x => x.Name));

        public string[] GetAttributeNames()
        {
            return Properties.Value.Keys.ToArray();
        }

        public object GetAttributeValue(MetaLayoutThemesItem metaModulesItem, string attribute)
        {
            PropertyInfo property;
            if (!Properties.Value.TryGetValue(attribute, out property))
            {
                throw new NotImplementedException("The attribute '" + attribute + "' is not an attribute of MetaLayoutThemesItem.");
            }
            return property.GetValue(metaModulesItem, null);
        }
    }
}
