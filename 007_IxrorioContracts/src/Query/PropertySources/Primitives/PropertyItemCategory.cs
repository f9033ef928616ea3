/*
 * Named, colored set of property items. Add inserts through the AddSorted extension keyed on each
 * item's Name, Exclude removes an item, and Items hands out a fresh array copy on every read.
 */
using Meldemex.Core.Extensions;
using System.Collections.Generic;

namespace Ixrorio.Contracts.Query.PropertySources.Primitives
{
    public class PropertyItemCategory
    {
        readonly List<PropertyItem> _items;

        public PropertyItemCategory(string name, string color)
        {
            Name = name;
            Color = color;
            _items = new List<PropertyItem>();
        }

        public string Name { get; private set; }
        public string Color { get; private set; }

        /// <summary>
        /// ToArray copies the list, so changing the returned array leaves the category unchanged.
        /// </summary>
        public PropertyItem[] Items { get { return _items.ToArray(); } }

        public void Add(PropertyItem item)
        {
            _items.AddSorted(item, x => x.Name);
        }

        public void Exclude(PropertyItem item)
        {
            // PropertyItem does not override Equals, so only that same instance is removed, first
            // occurrence only; an absent item is ignored.
            _items.Remove(item);
        }
    }
}
