/*
 * Two implementations of IRenderedDataContext. One carries the template context, output medium and
 * facility codes given to it. The other is a null-object default with context None, medium All and
 * no facility codes.
 */
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Extensions;

namespace Ixrorio.Core.Primitives
{
	/// <summary>
	/// ExcludeFromScan is applied here but not to the null variant below.
	/// </summary>
	[ExcludeFromScan]
	public class RenderedDataContext : IRenderedDataContext
	{
		public RenderedDataContext(PropertyTemplateContext propertyTemplateContext, OutputMedium medium, FacilityCode[] facilityCodes)
		{
			PropertyTemplateContext = propertyTemplateContext;
			Medium = medium;
			// Stored as passed, not copied, so later changes to the array show through.
			FacilityCodes = facilityCodes;
		}

		public PropertyTemplateContext PropertyTemplateContext { get; private set; }

		public OutputMedium Medium { get; private set; }

		public FacilityCode[] FacilityCodes { get; private set; }

	}

	public class NullRenderedDataContext: IRenderedDataContext
	{
		public PropertyTemplateContext PropertyTemplateContext
		{
			get { return PropertyTemplateContext.None; }
		}

		public OutputMedium Medium
		{
			get { return OutputMedium.All; }
		}

		public FacilityCode[] FacilityCodes
		{
			// Returns a new empty array on every call, so it is never null and never shared.
			get { return new FacilityCode[0]; }
		}
	}
}
