/*
 * Offers a fixed, localized choice of milepost formats (automatic, relative or absolute) for the
 * location-format property of survey folders. The choice is offered only when the property's
 * parent belongs to a facility type whose mode is direction. CanBuild gates the strategy,
 * BuildDefinition lists the three formats, and GetDefaultValuePicklistItem renders an inherited
 * format as a bracketed, localized label.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Meldemex.Core.Localization;
using Ixrorio.Core.Extensions;
using Ixrorio.Core.PickLists;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata;
using Ixrorio.Metadata.MetaFacilities;
using Ixrorio.Metadata.MetaFacilities.Installed;
using Ixrorio.Metadata.MetaProperties.Installed;
using static Ixrorio.Metadata.Wkmk;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList
{
    public class CISurveyFolderLocationFormatPickListBuilderStrategy : IPickListBuilderStrategy
    {
        private readonly ILocalizedStrings _localizedStrings;
        private readonly IMetaPropertyProviderModel _propertyProviderModel;
        private readonly IMetaFacilityProvider _metaFacilityProvider;
        private const bool ALLOW_MULTISELECT = false;

        public CISurveyFolderLocationFormatPickListBuilderStrategy(ILocalizedStrings localizedStrings, IMetaPropertyProviderModel propertyProviderModel, IMetaFacilityProvider metaFacilityProvider)
        {
            _localizedStrings = localizedStrings;
            _propertyProviderModel = propertyProviderModel;
            _metaFacilityProvider = metaFacilityProvider;
        }

        public bool CanBuild(MetaPropertyKey key, PropertyTemplateContext? propertyTemplateContext)
        {
            // The facility type comes from the parent of the key's parent key; a null or empty
            // type rejects the key before any facility lookup is made with it.
            string facilityType = _propertyProviderModel.GetParent(key.ParentKey).FacilityType;
            if (string.IsNullOrEmpty(facilityType))
            {
                return false;
            }

            // Both conditions must hold: for a direction-mode facility, any property other than
            // LocationFormat is still rejected.
            FacilityTypeMode? facilityTypeMode = _metaFacilityProvider.GetFacilityAttribute(new FacilityCode(facilityType), x => x.Mode);
            return facilityTypeMode == FacilityTypeMode.Direction 
                && key.PropertyName == CISurveyFolder.LocationFormat.PropertyName;
        }

        public PickListDefinition BuildDefinition(MetaPropertyKey key, IFactory<IPicklistBuilderScope> scope)
        {
            // Each item's key is the enum name and its display is the localized string looked up
            // by that same name, so MilepostFormat.Relative becomes key "Relative" with display
            // _localizedStrings["Relative"].
            IEnumerable<PickListItem> pickListItems = new[]
            {
                MilepostFormat.Auto,
                MilepostFormat.Relative,
                MilepostFormat.Absolute
            }.Select(format => new PickListItem(format.ToString(), _localizedStrings[format.ToString()]));

            return new PickListDefinition
            (
                keyType: typeof(string),
                readStyle: PickListItemDisplayStyle.ShowDescription,
                editStyle: PickListItemDisplayStyle.ShowDescription,
                allowMultiSelect: false,
                allowOther: false,
                isBuildOnFocus: true,
                sortOrder: PickListSortOrder.Description,
                items: pickListItems,
                multiSelectOtherWidth: null,
                isMultiColumn: false,
                canIncludeDefaultItem: false,
                isDynamicPickList: false,
                dynamicPickListParent: null
            );
        }

        public bool AllowMultiSelect(MetaPropertyKey key)
        {
            return ALLOW_MULTISELECT;
        }

        public PickListItem GetDefaultValuePicklistItem(MetaPropertyKey key, object inheritedValue)
        {
            // A null inherited value yields no default item at all.
            if (inheritedValue == null)
            {
                return null;
            }
            // The key is an empty string, so it never equals one of the three enum-name keys; the
            // display wraps the localized name in brackets, so an inherited Absolute shows as "("
            // + _localizedStrings["Absolute"] + ")".
            var name = inheritedValue.ToString();
            return new PickListItem(string.Empty, "({0})".FormatWith(_localizedStrings[name]));
        }
    }
}
