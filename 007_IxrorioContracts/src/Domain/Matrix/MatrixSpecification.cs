/*
 * Mutable specification of a matrix output, listing its property keys, facility codes, class type,
 * filter, sorts, prompts and mini-grid definitions. It serves three interfaces at once, and its
 * interface methods simply read back the matching properties. Apart from LayoutFacilityCodes,
 * reference-typed members start null, so callers must populate the members an interface method
 * reads before calling it.
 */
using System;
using System.Linq;
using Ixrorio.Contracts.Metadata;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.OutputSpecification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.BasedOn;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.OutputOptions;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.Matrix
{
	public class MatrixSpecification : IMatrixSpecificationWrapper, IRenderedDataContext, IPropertyKeyExpansionContext
	{
		public MetaPropertyKey[] PropertyKeys { get; set; }
		public FacilityCode[] FacilityCodes { get; set; }
		public OutputClassType OutputClassType { get; set; }
		public PropertyTemplateContext PropertyTemplateContext { get; set; }
		public OutputOptionSpecification OutputOptionSpecification { get; set; }
		public FilterData Filter { get; set; }
		public OutputMedium Medium { get; set; }
		public ActiveFso ActiveFso { get; set; }
		public MatrixSortSpecification SortSpecification { get; set; }
		public AlternateSortSpecification[] AlternateSorts { get; set; }
		public MetaPropertyKey[] SearchFields { get; set; }
		public SortDateFirst SortDateFirstMode { get; set; }
		public BasedOnSpecification BasedOnSpecification { get; set; }

		/// <summary>
		/// This getter reads through BasedOnSpecification, so that property must be set first or
		/// the read throws a NullReferenceException.
		/// </summary>
		public BasedOnMode BasedOnMode
		{
			get { return BasedOnSpecification.BasedOnMode; }
		}

		public MetaParentKey MiniGridMetaParentKey { get; set; }
		public MetaParentKey MiniGridFilteringMetaParentKey { get; set; }
		/// <summary>
		/// Exposes only the main SortSpecification through the interface type; AlternateSorts are
		/// not consulted here.
		/// </summary>
		public ISortSpecificationContext SortSpecificationContext { get { return SortSpecification;} }

		public System.Collections.Generic.Dictionary<Contracts.Specification.ActiveFsoToken, Contracts.Specification.OutputSpecification.Primitives.MiniGridDefinition>
			MiniGridDefinitions { get; set; }

		public PromptItem[] Prompts { get; set; }
		public Guid SelectedPromptId { get; set; }
		public ThemeOutput ThemeOutput { get; set; }
		/// <summary>
		/// Starts as an empty array, unlike FacilityCodes, so it is non-null unless a caller
		/// assigns null.
		/// </summary>
		public FacilityCode[] LayoutFacilityCodes { get; set; } = new FacilityCode[0];

		public string SelectedLayoutName { get; set; }

		public SortByMode? GetCurrentSortByMode()
		{
			// SortByMode is non-nullable on MatrixSortSpecification, so this result is never null
			// once SortSpecification is set; if SortSpecification is null, the call throws.
			return SortSpecification.SortByMode;
		}

		public FacilityCode[] GetCurrentFacilityCodes()
		{
			return FacilityCodes;
		}

		public OutputClassType GetOutputClassType()
		{
			return OutputClassType;
		}

		public bool HasPropertyKey(MetaPropertyKey propertyKey)
		{
			// Enumerable.Contains does a linear scan using MetaPropertyKey's equality, and it
			// requires PropertyKeys to be non-null.
			return PropertyKeys.Contains(propertyKey);
		}
	}
}
