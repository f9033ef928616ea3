/*
 * Groups PropertyTemplateContext values into families, two field-computer contexts and three
 * sub-facility contexts, for callers that branch on the family.
 */
namespace Ixrorio.Core.Primitives
{
	public static class PropertyTemplateContextExtensions
	{

		public static bool IsFieldComputerContext(this PropertyTemplateContext context)
		{
			return context == PropertyTemplateContext.FieldComputer || context == PropertyTemplateContext.FieldComputerOutput;
		}

		public static bool IsSubFacilityContext(this PropertyTemplateContext context)
		{
			// A new context value that belongs to this family must be added here, or it will be
			// treated as outside it.
			return
				context == PropertyTemplateContext.SubFacilityTypeInformation
				|| context == PropertyTemplateContext.SubFacilityTypeInspection
				|| context == PropertyTemplateContext.SchedulingTypesFacilityLevelOverrides;
		}

	}
}
