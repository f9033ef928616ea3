/*
 * Tree node with a name, color, parent name, template context and an array of child nodes.
 */
using System.Linq;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.PropertySources.Primitives
{
    public class PropertyCustomizationTreeItem
    {
        public string Name { get; set; }
        public string Color { get; set; }
        public string ParentName { get; set; }

        public PropertyTemplateContext Context { get; set; }

        public PropertyCustomizationTreeItem[] Items { get; set; }


        /// <summary>
        /// Builds the text of the whole subtree recursively, and null Items count as empty; node A
        /// with leaf children B and C gives "A[B[], C[]]".
        /// </summary>
        public override string ToString()
        {
            return Name + "[" + string.Join(", ", (Items ?? new PropertyCustomizationTreeItem[0]).Select(x => x.ToString())) + "]";
        }
    }
}
