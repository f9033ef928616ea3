/*
 * Builds the single-select pick list for the time-between-surveys-from-schedule property. Items
 * come from the injected provider on each build and are shown as value and description, in the
 * order the provider returns them (PickListSortOrder.Defined). No default item is offered.
 */
using System.Collections.Generic;
using Meldemex.Core.Container;
using Ixrorio.Core.PickLists;
using Ixrorio.Core.Primitives;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Configuration;
using Ixrorio.Metadata;
using static Ixrorio.Metadata.Wkmk;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList
{
    public class TimeBetweenSurveysPicklistBuilderStrategy :
        ITimeBetweenSurveysPicklistBuilderStrategy

    {
        private const bool ALLOW_MULTISELECT = false;
        private readonly ITimeBetweenSurveysPicklistItemsProvider _timeBetwenSurveysPicklistItemsProvider;

        public TimeBetweenSurveysPicklistBuilderStrategy(
            ITimeBetweenSurveysPicklistItemsProvider timeBetwenSurveysPicklistItemsProvider
            )
        {
            _timeBetwenSurveysPicklistItemsProvider = timeBetwenSurveysPicklistItemsProvider;
        }


        public bool AllowMultiSelect(MetaPropertyKey key)
        {
            return ALLOW_MULTISELECT;
        }

        public PickListDefinition BuildDefinition(MetaPropertyKey key, IFactory<IPicklistBuilderScope> scope)
        {
            // The key and scope are not used; every matching property gets the same item list.
            IEnumerable<PickListItem> items = _timeBetwenSurveysPicklistItemsProvider.GetTimeBetweenSurveysPicklistItems();

            return new PickListDefinition(typeof(string), PickListItemDisplayStyle.ShowValueAndDescription, PickListItemDisplayStyle.ShowValueAndDescription, false, false, false, PickListSortOrder.Defined, items);
        }

        public bool CanBuild(MetaPropertyKey key, PropertyTemplateContext? propertyTemplateContext)
        {
            // Matches on PropertyName alone, so a key with this property name under any parent
            // qualifies. The template context is ignored.
            return key.PropertyName == Wkmk.Facility_OTDs.TimeBetweenSurveysFromSchedule.PropertyName;
        }
        public PickListItem GetDefaultValuePicklistItem(MetaPropertyKey key, object inheritedValue)
        {
            // Null means the list offers no default item, whatever value is inherited.
            return null;
        }
    }
}
