/*
 * Carries a pick list definition with its customization state: whether it is overridden, whether
 * it is dynamic along with the parent property it depends on, and an optional width.
 */
using Ixrorio.Core.Primitives;
using Ixrorio.Core.PickLists;

namespace Ixrorio.Contracts.Query.PropertySources.Customization.Primitives
{
    public class CustomizablePicklist
    {
        public PickListDefinition Definition { get; set; }
        public bool IsOverridden { get; set; }
        public bool IsDynamicPickList { get; set; }
        public MetaPropertyKey DynamicPickListParent { get; set; }
        public int? Width { get; set; }
    }
}
