/*
 * Builds a single-select pick list of facility survey folders for the facility-survey-folder-id
 * property of inspections. CanBuild matches on the property name alone. BuildDefinition turns each
 * folder record into an item whose key is the record id and whose display is the survey name. No
 * default item is ever offered for an inherited value.
 */
using System.Linq;
using Meldemex.Core.Container;
using Ixrorio.Core.PickLists;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.FacilitySurvey;
using static Ixrorio.Metadata.Wkmk;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList
{
    public class FacilitySurveyFolderPicklistBuilderStrategy : IFacilitySurveyFolderPicklistBuilderStrategy
    {
        private readonly IFacilitySurveyFolderProvider _facilitySurveyFolderProvider;
        private const bool ALLOW_MULTISELECT = false;

        public FacilitySurveyFolderPicklistBuilderStrategy(IFacilitySurveyFolderProvider facilitySurveyFolderProvider)
        {
            _facilitySurveyFolderProvider = facilitySurveyFolderProvider;
        }

        public bool CanBuild(MetaPropertyKey key, PropertyTemplateContext? propertyTemplateContext)
        {
            return key.PropertyName == FacilityInspection.FacilitySurveyFolderId.PropertyName;
        }

        public PickListDefinition BuildDefinition(MetaPropertyKey key, IFactory<IPicklistBuilderScope> scope)
        {
            // ToArray runs the provider query now, so the items reflect the folder records as they
            // are when the definition is built, not when it is later read.
            PickListItem[] pickListItems = _facilitySurveyFolderProvider.GetSurveyFolderRecords()
                .Select(record => new PickListItem(record.Id.ToString(), record.FacilitySurveySurveyName)).ToArray();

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

        public bool AllowMultiSelect(MetaPropertyKey key)
        {
            return ALLOW_MULTISELECT;
        }

        public PickListItem GetDefaultValuePicklistItem(MetaPropertyKey key, object inheritedValue)
        {
            // Returns null for every key and inherited value, so no inherited-default entry is
            // added.
            return null;
        }
    }
}
