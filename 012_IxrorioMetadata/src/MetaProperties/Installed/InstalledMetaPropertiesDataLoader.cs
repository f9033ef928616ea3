/*
 * Serves meta-property items by parent and property name and loads them lazily: each accessor
 * calls InitializeInner while items is still null, then reads lookup or items.
 */
using Meldemex.Core.Container.Scanning;
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.Installed
{
    [ExcludeFromScan]
    public partial class InstalledMetaPropertiesDataLoader :
        IInstalledMetaPropertiesDataLoader
    {
        IDictionary<string, MetaPropertiesItem> lookup;
        MetaPropertiesItem[] items;

        public void Initialize()
        {
            // A non-null items marks the data as loaded, so repeated calls do nothing.
            if (items != null) return;
            InitializeInner();
        }

        public MetaPropertiesItem GetItem(string parent, string property)
        {
            if (items == null) InitializeInner();
            // The key joins both names with a dot, so "Form" and "Width" give "Form.Width"; an
            // absent key throws KeyNotFoundException, unlike TryGetItem.
            return lookup[parent + "." + property];
        }

        public bool HasItem(string parent, string property)
        {
            if (items == null) InitializeInner();
            return lookup.ContainsKey(parent + "." + property);
        }

        public bool TryGetItem(string parent, string property, out MetaPropertiesItem item)
        {
            if (items == null) InitializeInner();
            return lookup.TryGetValue(parent + "." + property, out item);
        }

        public MetaPropertiesItem[] GetItems()
        {
            if (items == null) InitializeInner();
            return items;
        }
    }
}
