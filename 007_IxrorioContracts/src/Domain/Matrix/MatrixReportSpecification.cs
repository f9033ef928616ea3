/*
 * Mutable settings bundle wrapping a MatrixSpecification with report-level state: the last chosen
 * layout, summary, form, sort and graph themes, a graph filter, page-break and line-group
 * criteria, and selected pipelines and profile. Every member is a plain auto-property with no
 * validation, so reference-typed members stay null and Guids stay empty until a caller assigns
 * them.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.DynaForm;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary;
using Ixrorio.Contracts.Specification.Reports.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.Matrix
{
	public class MatrixReportSpecification
	{
		public MatrixSpecification MatrixSpecification { get; set; }
		public FacilitySpecificOutputTypeMode FacilitySpecificOutputTypeMode { get; set; }
		/// <summary>
		/// Maps a Guid to the MetaPropertyKeyToken array selected for it; the dictionary stays null
		/// until assigned, so callers must create it before adding entries.
		/// </summary>
		public Dictionary<Guid, MetaPropertyKeyToken[]> GraphBandSelections { get; set; }
		public GraphTheme LastGraphLayout { get; set; }
		public FilterData GraphFilter { get; set; }
		public Themes.Layout.LayoutTheme LastLayout { get; set; }
		public SummaryTheme LastSummaryLayout { get; set; }
		public DynaFormLayout LastForm { get; set; }
		public SortTheme LastSort { get; set; }
		public ThemeOutput LastThemeOutput { get; set; }
		public SortGroupPrintOptionCriterian PageBreak { get; set; }
		public SortGroupPrintOptionCriterian LineGroup { get; set; }
		public bool IsGeneratedInstance { get; set; }
		public String GroupName { get; set; }
		public String ProfileName { get; set; }
		public Guid[] SelectedPipelines { get; set; }

		public Guid UserProfileModelId { get; set; }

		/// <summary>
		/// This is separate from MatrixSpecification.MiniGridMetaParentKey, and nothing here keeps
		/// the two values in sync.
		/// </summary>
		public MetaParentKey MiniGridMetaParentKey { get; set; }
	}
}
