/*
 * Supplies the single-select pick list for the FacilityInspection.SchedulingFacilityTypeDefaultId
 * property, taking its items whole from the injected items provider. It serves that property in
 * any template context, and BuildDefinition does not use the picklist builder scope passed to it.
 */
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions;
using Ixrorio.Core.PickLists;
using Ixrorio.Core.Primitives;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList;
using Meldemex.Core.Container;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList
{
    public class SchedulingFacilityTypeDefaultIdPicklistBuilderStrategy:ISchedulingFacilityTypeDefaultIdPicklistBuilderStrategy
	{
		private const bool ALLOW_MULTISELECT = false;

		private readonly ISchedulingFacilityTypeDefaultIdPicklistItemsProvider _schedulingFacilityTypeDefaultIdPicklistItemsProvider;

		public SchedulingFacilityTypeDefaultIdPicklistBuilderStrategy(
			ISchedulingFacilityTypeDefaultIdPicklistItemsProvider schedulingFacilityTypeDefaultIdPicklistItemsProvider)
		{
			_schedulingFacilityTypeDefaultIdPicklistItemsProvider = schedulingFacilityTypeDefaultIdPicklistItemsProvider;
		}

		public bool CanBuild(MetaPropertyKey key, PropertyTemplateContext? propertyTemplateContext)
		{
			// Only the property name is compared, so the key's parent and the template context
			// play no part.
			return key.PropertyName == Ixrorio.Metadata.Wkmk.FacilityInspection.SchedulingFacilityTypeDefaultId.PropertyName;
		}

		public PickListDefinition BuildDefinition(MetaPropertyKey key, IFactory<IPicklistBuilderScope> scope)
		{
			// Items are passed to the definition as the provider returns them, with no filtering
			// here; the definition's sort order is by description.
			var pickListItems = _schedulingFacilityTypeDefaultIdPicklistItemsProvider.
				GetSchedulingFacilityTypeDefaultIdPicklistItems();

			return new PickListDefinition(
				typeof(string),
				PickListItemDisplayStyle.ShowDescription,
				PickListItemDisplayStyle.ShowDescription,
				false,
				false,
				false,
				PickListSortOrder.Description,
				pickListItems);
		}

		public bool AllowMultiSelect(MetaPropertyKey key)
		{
			return ALLOW_MULTISELECT;
		}

		public PickListItem GetDefaultValuePicklistItem(MetaPropertyKey key, object inheritedValue)
		{
			return null;
		}
	}
}
