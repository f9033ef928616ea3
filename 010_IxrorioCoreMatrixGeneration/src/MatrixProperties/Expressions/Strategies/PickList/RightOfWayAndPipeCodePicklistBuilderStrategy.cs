/*
 * Offers every right-of-way and pipe code from the injected provider, not just those of selected
 * pipelines, as a single-select pick list for PipelineInformation.PipelineId. It applies when a
 * set tracker filter is being created or a field computer context is active. The picklist builder
 * scope is ignored. AllowMultiSelect and GetDefaultValuePicklistItem are virtual, so derived
 * strategies can change them.
 */
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions;
using Ixrorio.Core.PickLists;
using Ixrorio.Core.Primitives;
using Ixrorio.Contracts.Domain.HierarchySelection;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList;
using Ixrorio.Metadata;
using System.Linq;
using Meldemex.Core.Container;

namespace Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList
{
	public class RightOfWayAndPipeCodePicklistBuilderStrategy:IPickListBuilderStrategy
	{
		protected const bool ALLOW_MULTISELECT = false;
		private readonly IRightOfWayAndPipeCodeProvider _rightOfWayAndPipeCodeProvider;

		public RightOfWayAndPipeCodePicklistBuilderStrategy(IRightOfWayAndPipeCodeProvider rightOfWayAndPipeCodeProvider)
		{
			_rightOfWayAndPipeCodeProvider = rightOfWayAndPipeCodeProvider;
		}

		public bool CanBuild(MetaPropertyKey key, PropertyTemplateContext? propertyTemplateContext)
		{
			var isSetTrackerFilterCreationMode = propertyTemplateContext == PropertyTemplateContext.SetTrackerFilterProperty;
			// A null context is tested as the enum's default value, so whether it counts as field
			// computer mode depends on that value.
			var isComputerFieldMode = propertyTemplateContext.GetValueOrDefault().IsFieldComputerContext();

		    // Only the property name is compared, so a PipelineId property under any parent key
		    // qualifies.
		    return key.PropertyName == Wkmk.PipelineInformation.PipelineId.PropertyName && (isSetTrackerFilterCreationMode || isComputerFieldMode);
		}

		public PickListDefinition BuildDefinition(MetaPropertyKey key, IFactory<IPicklistBuilderScope> scope)
		{
			var pickListItems = _rightOfWayAndPipeCodeProvider.GetAllRightOfWayAndPipeCode().Select(
				x => new PickListItem(x.PipelineId.ToString(), x.DisplayName));
			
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

		public virtual bool AllowMultiSelect(MetaPropertyKey key)
		{
			return ALLOW_MULTISELECT;
		}

		public virtual PickListItem GetDefaultValuePicklistItem(MetaPropertyKey key, object inheritedValue)
		{
			return null;
		}
	}
}
