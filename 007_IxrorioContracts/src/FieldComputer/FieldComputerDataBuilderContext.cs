/*
 * Holds the inputs for building field computer data: facility codes, layout facility codes,
 * based-on mode, property keys, output medium, main and alternate sort contexts and search fields.
 * All values are set once by the constructor and exposed through get-only properties.
 */
using Meldemex.Core.Container.Scanning;
using NotNull = JetBrains.Annotations.NotNullAttribute;
using Ixrorio.Contracts.Specification.OutputSpecification;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.FieldComputer
{
	[ExcludeFromScan]
	public class FieldComputerDataBuilderContext : IFieldComputerDataBuilderContext
	{
		/// <summary>
		/// The NotNull marks are JetBrains analysis annotations and do no runtime check, so a null
		/// argument is stored as given.
		/// </summary>
		public FieldComputerDataBuilderContext
		(
			[NotNull] FacilityCode[] facilityCodes,
			[NotNull] FacilityCode[] layoutFacilityCodes,
			[NotNull] BasedOnMode basedOnMode,
			[NotNull] MetaPropertyKey[] propertyKeys,
			[NotNull] OutputMedium medium,
			[NotNull] ISortSpecificationContext sortSpecificationContext,
			[NotNull] ISortSpecificationContext[] alternateSorts,
			[NotNull] MetaPropertyKey[] searchFields
		)
		{
			// Arrays are kept by reference, so later changes by the caller to those arrays show
			// through these properties.
			FacilityCodes = facilityCodes;
			LayoutFacilityCodes = layoutFacilityCodes;
			BasedOnMode = basedOnMode;
			PropertyKeys = propertyKeys;
			Medium = medium;
			SortSpecificationContext = sortSpecificationContext;
			AlternateSorts = alternateSorts;
			SearchFields = searchFields;
		}

		public FacilityCode[] FacilityCodes { get; }
		public FacilityCode[] LayoutFacilityCodes { get; }
		public BasedOnMode BasedOnMode { get; }
		public MetaPropertyKey[] PropertyKeys { get; }
		public OutputMedium Medium { get; }
		public ISortSpecificationContext SortSpecificationContext { get; }
		public ISortSpecificationContext[] AlternateSorts { get; }
		public MetaPropertyKey[] SearchFields { get; }
	}
}
