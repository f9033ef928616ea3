/*
 * Offers periodic survey years as a single-select pick list for the facility inspection periodic
 * survey year property, with no default item and no values outside the list. The years count down
 * from the current year, as given by ICurrentDateTime, to 1960, and each year's text serves as
 * both value and description.
 */
using System.Collections.Generic;
using Meldemex.Core;
using Meldemex.Core.Container;
using Meldemex.Core.Services;
using Ixrorio.Core.PickLists;
using Ixrorio.Core.Primitives;
using static Ixrorio.Metadata.Wkmk;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList
{
    public class PeriodicSurveyYearPicklistBuilderStrategy : IPeriodicSurveyYearPicklistBuilderStrategy
    {
        private const bool ALLOW_MULTISELECT = false;

        private readonly ICurrentDateTime _currentDateTime;

        public PeriodicSurveyYearPicklistBuilderStrategy(ICurrentDateTime currentDateTime)
        {
            _currentDateTime = currentDateTime;
        }

        public bool CanBuild(
            MetaPropertyKey key,
            PropertyTemplateContext? propertyTemplateContext)
        {
            return key == FacilityInspection.PeriodicSurveyYear;
        }

        public PickListDefinition BuildDefinition(
            MetaPropertyKey key,
            IFactory<IPicklistBuilderScope> scope)
        {
            var pld = new PickListDefinition(
                typeof(string),
                PickListItemDisplayStyle.ShowValueAndDescription,
                PickListItemDisplayStyle.ShowValueAndDescription,
                false,
                ALLOW_MULTISELECT,
                false,
                PickListSortOrder.Description,
                Years());

            return pld;
        }

        public bool AllowMultiSelect(MetaPropertyKey key)
        {
            return ALLOW_MULTISELECT;
        }

        public PickListItem GetDefaultValuePicklistItem(
            MetaPropertyKey key,
            object inheritedValue)
        {
            // Always null, so no default entry is shown whatever the inherited value.
            return null;
        }

        private IEnumerable<PickListItem> Years()
        {
            // This is a deferred iterator, so Today is read when the sequence is enumerated, not
            // when BuildDefinition runs. A current year of 1962 yields 1962, 1961 and 1960, and a
            // year before 1960 yields nothing.
            for(int year = _currentDateTime.Today().Year; year >= 1960; year--)
            {
                string yearString = year.ToString(System.Globalization.CultureInfo.InvariantCulture);
                yield return new PickListItem(yearString, yearString);
            }
        }
    }
}
