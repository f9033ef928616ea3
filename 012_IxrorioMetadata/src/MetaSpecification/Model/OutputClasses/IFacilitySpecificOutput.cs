/*
 * Shape of an output definition: its identity, its applicable facility codes, its medium and mode,
 * and flags for which kinds of output it produces. It also holds settable collections of layout,
 * sort, graph, summary and form themes.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.DynaForm;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Sorts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses
{
	public interface IFacilitySpecificOutput
	{
		IEnumerable<FacilityCode> FacilityCodes { get; }

		/// <summary>
		/// Id and the instance and theme collections have setters, unlike the descriptive members,
		/// so they can be assigned after construction.
		/// </summary>
		Guid Id { get; set; }

		IEnumerable<IFacilitySpecificOutputInstance> FacilitySpecificOutputInstances { get; set; }

		string GetName();

		/// <summary>
		/// Two separate parent keys, one for the mini grid and one for filtering it.
		/// </summary>
		MetaParentKey MiniGridMetaParentKey { get; }

		MetaParentKey MiniGridFilteringMetaParentKey { get; }

		OutputMedium Medium { get; }

		FacilitySpecificOutputTypeMode FacilitySpecificOutputTypeMode { get; }
		bool DataCollectionReport { get; }

		bool ColumnarOutput { get; }

		bool FormOutput { get; }

		bool SummaryOutput { get; }

		bool GraphOutput { get; }

		IEnumerable<LayoutThemeOverride> Layouts { get; set; }

		IEnumerable<SortThemeOverride> Sorts { get; set; }

		IEnumerable<GraphThemeOverride> GraphLayouts { get; set; }

		IEnumerable<SummaryLayoutItem> SummaryLayouts { get; set; }

		IEnumerable<DynaFormLayout> FormLayouts { get; set; }
	}
}
