/*
 * Offers the right-of-way and pipe codes of the selected pipelines as a single-select pick list
 * for the PipelineInformation.PipelineId property, outside the set tracker filter contexts. The
 * codes come from the picklist builder scope for the given key. Each code becomes an item whose
 * value is the pipeline id and whose text is the code's display name.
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
	public class RightOfWayAndPipeCodeForSelectedPipelinePicklistBuilderStrategy
		:IPickListBuilderStrategy
	{
		private const bool ALLOW_MULTISELECT = false;

		public bool CanBuild(MetaPropertyKey key, PropertyTemplateContext? propertyTemplateContext)
		{
			// All three set tracker filter contexts are refused, and a null context passes these
			// checks. RightOfWayAndPipeCodePicklistBuilderStrategy accepts the plain filter
			// property context instead.
			if (propertyTemplateContext == PropertyTemplateContext.SetTrackerFilterProperty)
				return false;

			if (propertyTemplateContext == PropertyTemplateContext.AdvancedSetTrackerFilterProperty || propertyTemplateContext == PropertyTemplateContext.SetTrackerFilterParameterProperty)
				return false;

		    return key.PropertyName == Wkmk.PipelineInformation.PipelineId.PropertyName;
		}

		public PickListDefinition BuildDefinition(MetaPropertyKey key, IFactory<IPicklistBuilderScope> scope)
		{
			// The scope is created and queried now, but Select defers mapping codes to items until
			// the sequence is enumerated.
			var pickListItems = scope.Create().GetRightOfWayAndPipeCodes(key).Select(CreatePickListItem);

			return new PickListDefinition(
				typeof(string),
				PickListItemDisplayStyle.ShowDescription,
				PickListItemDisplayStyle.ShowDescription,
				false,
				false,
				true,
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
		

		private static PickListItem CreatePickListItem(RightOfWayAndPipeCode code)
		{
			return new PickListItem(code.PipelineId.ToString(), code.DisplayName);
		}
	}
}
