/*
 * Mutable bag of report specification data: property keys, facility codes, output class and
 * medium, filter, sort, based-on specification and output options, plus the last-used layout for
 * each output style, namely graph, hierarchical, summary, user-defined form and standard sort.
 * Every property is plainly settable with no defaults, so unset reference members read as null and
 * unset flags read false.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Contracts.DataOutput;
using Ixrorio.Contracts.Domain.Themes.Layout;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.BasedOn;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.DynaForm;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.OutputOptions;
using Ixrorio.Contracts.Specification.Reports.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.Reports.Results
{
   public class GetReportSpecQueryResult
   {
      public MetaPropertyKey[] PropertyKeys { get; set; }
      public FacilityCode[] FacilityCodes { get; set; }
      public OutputClassType OutputClassType { get; set; }
      public PropertyTemplateContext PropertyTemplateContext { get; set; }
      public OutputOptionSpecification OutputOptionSpecification { get; set; }
      public FilterData Filter { get; set; }
      public OutputMedium Medium { get; set; }
      public ActiveFso ActiveFso { get; set; }
      /// <summary>
      /// SortDateFirstMode and SortItem are set independently; nothing here keeps them consistent
      /// with LastSort.
      /// </summary>
      public SortDateFirst SortDateFirstMode { get; set; }
      public SortListItem SortItem { get; set; }
      public BasedOnSpecification BasedOnSpecification { get; set; }

      /// <summary>
      /// ThemeOutput is distinct from LastThemeOutput further down; setting one does not change the
      /// other.
      /// </summary>
      public ThemeOutput ThemeOutput { get; set; }
      public FacilitySpecificOutputTypeMode FacilitySpecificOutputTypeMode { get; set; }

      // Graphs
      public Dictionary<Guid, MetaPropertyKeyToken[]> GraphBandSelections { get; set; }
      public GraphTheme LastGraphLayout { get; set; }
      /// <summary>
      /// GraphFilter is its own FilterData, independent of Filter above, so graph filtering is
      /// stored apart from the main filter.
      /// </summary>
      public FilterData GraphFilter { get; set; }

      // Hierarchical
      public LayoutTheme LastLayout { get; set; } 

      // Summary
      public SummaryTheme LastSummaryLayout { get; set; }

      // User Defined
      public DynaFormLayout LastForm { get; set; }

      // Standard 
      public SortTheme LastSort { get; set; }

      public ThemeOutput LastThemeOutput { get; set; }

      /// <summary>
      /// PageBreak and LineGroup share one criterion type but are separate settings.
      /// </summary>
      public SortGroupPrintOptionCriterian PageBreak { get; set; }
      public SortGroupPrintOptionCriterian LineGroup { get; set; }

      /// <summary>
      /// IsGeneratedInstance reads false and GroupName null when unset.
      /// </summary>
      public bool IsGeneratedInstance { get; set; }
      public string GroupName { get; set; }

      public string ProfileName { get; set; }

      // Mini-Grid
      public MetaParentKey MiniGridMetaParentKey { get; set; }
   }
}
