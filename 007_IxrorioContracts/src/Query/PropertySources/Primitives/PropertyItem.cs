/*
 * Read-only description of one selectable property: its category, key, name, color, facility code,
 * and flags for calculated, user-defined, one-time derived, attachment and GUID kinds. Every value
 * comes from the constructor and no setter is public, so an instance cannot change after creation.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.PropertySources.Primitives
{
    public class PropertyItem
    {
        /// <summary>
        /// Passing a category does not add the item to it; PropertyItemCategory.Add does that.
        /// Several bool parameters sit side by side, so arguments must follow the signature's order
        /// exactly.
        /// </summary>
        public PropertyItem(PropertyItemCategory category, MetaPropertyKey key, string name, bool isCalculated,
            bool isUserDefined, string color, bool isOneTimeDerived, bool isAttachment, bool isGuid, FacilityCode facilityCode)
        {
            Key = key;
            Name = name;
            IsCalculated = isCalculated;
            IsUserDefined = isUserDefined;
            Color = color;
            IsOneTimeDerived = isOneTimeDerived;
            IsAttachment = isAttachment;
            IsGuid = isGuid;
            FacilityCode = facilityCode;
            Category = category;
        }

        public PropertyItemCategory Category { get; }
        
        public MetaPropertyKey Key { get; private set; }

        public string Name { get; private set; }

        public bool IsCalculated { get; private set; }

        public bool IsUserDefined { get; private set; }

        public string Color { get; private set; }

        public bool IsOneTimeDerived { get; private set; }

        public bool IsAttachment { get; private set; }

        public bool IsGuid { get; private set; }

        public FacilityCode FacilityCode { get; private set; }
    }
}
