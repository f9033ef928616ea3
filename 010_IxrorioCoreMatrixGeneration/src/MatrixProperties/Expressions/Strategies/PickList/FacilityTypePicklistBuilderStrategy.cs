/*
 * Builds a single-select pick list of facility types for the FacilityType property of facilities.
 * Items come from the active base facility codes; each code's token is the stored key and its name
 * is the display. The items are sorted by display text. CanBuild matches on the property name
 * alone, and no inherited-default item is produced.
 */
using System.Linq;
using Meldemex.Core.Container;
using Ixrorio.Core.Extensions;
using Ixrorio.Core.PickLists;
using Ixrorio.Metadata.MetaFacilities;
using static Ixrorio.Metadata.Wkmk;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList
{
    public class FacilityTypePicklistBuilderStrategy : IPickListBuilderStrategy
    {
        private readonly IMetaFacilityProvider _metaFacilityProvider;
        private const bool AllowMultiselect = false;

        public FacilityTypePicklistBuilderStrategy(IMetaFacilityProvider metaFacilityProvider)
        {
            _metaFacilityProvider = metaFacilityProvider;
        }

        public bool CanBuild(Primitives.MetaPropertyKey key, Primitives.PropertyTemplateContext? propertyTemplateContext)
        {
            return key.PropertyName == Facility.FacilityType.PropertyName;
        }

        public PickListDefinition BuildDefinition(Primitives.MetaPropertyKey key, IFactory<IPicklistBuilderScope> scope)
        {
            // The provider is called here, but the projection and ordering are deferred and rerun
            // each time the items are enumerated; OrderBy sorts on the display name, not the
            // token.
            var pickListItems = _metaFacilityProvider.GetActiveBaseFacilityCodeAndNameList()
                .Select(x => new PickListItem(x.Token, x.Name))
                .OrderBy(x => x.Display);

            return new PickListDefinition(
                keyType: typeof(string),
                readStyle: PickListItemDisplayStyle.ShowDescription,
                editStyle: PickListItemDisplayStyle.ShowDescription,
                allowMultiSelect: false,
                allowOther: false,
                isBuildOnFocus: false,
                sortOrder: PickListSortOrder.Description,
                items: pickListItems
            );
        }

        public bool AllowMultiSelect(Primitives.MetaPropertyKey key)
        {
            return AllowMultiselect;
        }

        public PickListItem GetDefaultValuePicklistItem(Primitives.MetaPropertyKey key, object inheritedValue)
        {
            // Returns null regardless of key or inherited value.
            return null;
        }
    }
}
