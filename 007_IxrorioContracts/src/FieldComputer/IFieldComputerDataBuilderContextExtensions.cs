/*
 * Turns a data builder context into a property key expansion context.
 */
using Ixrorio.Contracts.Metadata;
using Ixrorio.Contracts.Specification.OutputSpecification;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.FieldComputer
{
	public static class IFieldComputerDataBuilderContextExtensions
	{
		public static IPropertyKeyExpansionContext AsPropertyKeyExpansionContext
		(
			this IFieldComputerDataBuilderContext context,
			FacilityCode[] facilityCodes,
			FacilityCode[] layoutFacilityCodes,
			PropertyTemplateContext propertyTemplateContext
		)
		{
			// PropertyKeys, Medium and SortSpecificationContext come from the context, but the
			// facility codes come from the arguments, not the context's own. The sixth argument is
			// null, and AlternateSorts and SearchFields are not carried over.
			return new PropertyKeyExpansionContext
			(
				context.PropertyKeys,
				facilityCodes,
				layoutFacilityCodes,
				propertyTemplateContext,
				context.Medium,
				null,
				context.SortSpecificationContext
			);
		}
	}
}
