/*
 * Carries what is needed to rebuild a route's output specification: the active option, layouts and
 * sorts with the selected ones, facility-type themes, filters, property keys, facility codes,
 * output medium and basis settings. It is a plain mutable bag, and nothing here checks that a
 * selected id appears in its list.
 */
using System;
using Ixrorio.Contracts.Domain.Facilities;
using Ixrorio.Contracts.Domain.Themes.Layout;
using Ixrorio.Contracts.Query.Facilities.FacilityTypeTheme;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.BasedOn;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.OutputOptions;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.DefineRoutes.Results
{
    public class GetRouteSpecResult
    {
        public ActiveFso ActiveFso { get; set; }
        public SortListItem SortItem { get; set; }       
        public string Name { get; set; }
        public LayoutListItem[] Layouts { get; set; }
        public Guid SelectedLayoutId { get; set; }
        public SortListItem[] Sorts { get; set; }
        public Guid SelectedSortId { get; set; }
        /// <summary>
        /// Unlike the layout and sort selections, this id is nullable, so the result can hold no
        /// theme selection at all.
        /// </summary>
        public Guid? SelectedFacilityTypeThemeId { get; set; }
        public OutputOptionSpecification OutputOptionSpecification { get; set; }
        public FilterData Filter { get; set; }
        public FilterData FilterDefinition { get; set; }
        public SortDateFirst SortDateFirstMode { get; set; }
        public MetaPropertyKey[] PropertyKeys { get; set; }
        public FacilityCode[] FacilityCodes { get; set; }
        public OutputClassType OutputClassType { get; set; }
        public PropertyTemplateContext PropertyTemplateContext { get; set; }
        public OutputMedium Medium { get; set; }
        public BasedOnSpecification BasedOnSpecification { get; set; }
        public BasedOnMode BasedOnMode { get; set; }
        public Guid LastDataEntrySortBySelectedRow { get; set; }
        public SortDateFirst LastSortDateFirstBySelectedRow { get; set; }
        public FacilityTypeThemeInfoForQuery[] FacilityTypeThemes { get; set; }
        /// <summary>
        /// This flag is set on its own and is not derived from Filter or FilterDefinition.
        /// </summary>
        public bool IsFilterDefinitionOverride { get; set; }
    }
}
