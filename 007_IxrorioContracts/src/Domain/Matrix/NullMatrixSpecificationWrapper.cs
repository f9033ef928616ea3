/*
 * Empty implementation of IMatrixSpecificationWrapper that returns fixed neutral answers: no sort
 * mode, no facility codes, OutputClassType.All, no property keys and a columnar theme. Callers can
 * use it where no real MatrixSpecification exists without branching on null for the wrapper
 * itself.
 */
using System;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.BasedOn;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.OutputOptions;
using Ixrorio.Core;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.Matrix
{
	public class NullMatrixSpecificationWrapper : IMatrixSpecificationWrapper
	{
		public SortByMode? GetCurrentSortByMode()
		{
			// Returns null for the nullable sort mode, which lets callers tell that no sort mode
			// applies.
			return null;
		}

		public FacilityCode[] GetCurrentFacilityCodes()
		{
			return new FacilityCode[0];
		}

		public OutputClassType GetOutputClassType()
		{
			return OutputClassType.All;
		}

		public bool HasPropertyKey(MetaPropertyKey propertyKey)
		{
			return false;
		}

		public MetaPropertyKey[] PropertyKeys
		{
			// Each read allocates a fresh empty array, so callers cannot rely on reference
			// equality between reads.
			get { return new MetaPropertyKey[0]; }
		}

		public FacilityCode[] FacilityCodes
		{
			get { return new FacilityCode[0]; }
		}

		public FacilityCode[] LayoutFacilityCodes
		{
			get { return new FacilityCode[0]; }
		}

		public OutputClassType OutputClassType
		{
			get { return OutputClassType.All; }
		}

		/// <summary>
		/// BasedOnSpecification, OutputOptionSpecification, MiniGridMetaParentKey,
		/// SortSpecification, AlternateSorts and SearchFields all return null here, so consumers
		/// must null-check each of them.
		/// </summary>
		public BasedOnSpecification BasedOnSpecification
		{
			get { return null; }
		}

		public SortDateFirst SortDateFirstMode { get; set; }

		public OutputOptionSpecification OutputOptionSpecification
		{
			get { return null; }
		}

		public MetaParentKey MiniGridMetaParentKey
		{
			get { return null; }
		}

		public ThemeOutput ThemeOutput
		{
			// This is fixed to ThemeOutput.Columnar and cannot be changed.
			get { return Contracts.Specification.OutputSpecification.Primitives.ThemeOutput.Columnar; }
		}

		public MatrixSortSpecification SortSpecification
		{
			get { return null; }
		}

		public AlternateSortSpecification[] AlternateSorts
		{
			get { return null; }
		}

		public MetaPropertyKey[] SearchFields
		{
			get { return null; }
		}

		public ActiveFso ActiveFso
		{
			// Constructs a new ActiveFso from two Guid.Empty ids on each read.
			get { return new ActiveFso(Guid.Empty, Guid.Empty); }
		}

		/// <summary>
		/// Filter, PropertyTemplateContext, Medium and SortDateFirstMode are plain auto-properties,
		/// so unlike the other members they keep whatever is assigned.
		/// </summary>
		public FilterData Filter { get; set; }

		public PropertyTemplateContext PropertyTemplateContext { get; set; }

		public OutputMedium Medium { get; set; }
	}
}
