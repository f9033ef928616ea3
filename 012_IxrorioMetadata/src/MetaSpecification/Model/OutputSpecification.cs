using System;
using System.Collections.Generic;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.DynaForm;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.OutputOptions;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Sorts;

namespace Ixrorio.Metadata.MetaSpecification.Model
{
    /// <summary>
    /// The definition of one facility specific output instance: what it shows (output class,
    /// medium, facility types), which kinds of output it offers and the themes available to it.
    /// ModuleSpecification is built from it and the user's preferences.
    /// </summary>
    public class OutputSpecification
    {
        public IFacilitySpecificOutput FacilitySpecificOutput { get; set; }
        public Guid FacilitySpecificOutputId { get; set; }
        public Guid FacilitySpecificOutputInstanceId { get; set; }
        public string FacilitySpecificOutputInstanceName { get; set; }
        public string GroupName { get; set; }
        public bool IsGeneratedInstance { get; set; }
        public OutputClassType OutputClassType { get; set; }
        public OutputMedium Medium { get; set; }
        public FacilitySpecificOutputTypeMode FacilitySpecificOutputTypeMode { get; set; }
        public IEnumerable<FacilityCode> FacilityCodes { get; set; }
        public MetaParentKey MiniGridMetaParentKey { get; set; }
        public MetaParentKey MiniGridFilteringMetaParentKey { get; set; }
        public OutputOptionSpecification OutputOptionSpecification { get; set; }
        public FilterData Filter { get; set; }

        public bool ColumnarOutput { get; set; }
        public bool FormOutput { get; set; }
        public bool SummaryOutput { get; set; }
        public bool GraphOutput { get; set; }

        public bool CanBeBasedOnRoW { get; set; }
        public bool CanBeBasedOnRoute { get; set; }
        public bool CanBeBasedOnSchedule { get; set; }

        public IEnumerable<LayoutThemeOverride> Layouts { get; set; }
        public IEnumerable<SortThemeOverride> Sorts { get; set; }
        public IEnumerable<SummaryLayoutItem> SummaryLayouts { get; set; }
        public IEnumerable<GraphThemeOverride> GraphLayouts { get; set; }
        public IEnumerable<DynaFormLayout> FormLayouts { get; set; }
    }
}
