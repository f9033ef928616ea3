/*
 * Bundles the settings that make up one field computer spec: the active FSO and a name; layout,
 * sort and prompt lists, each paired with a selected Guid; facility type themes with an optional
 * selected id; filter data; output options; property and search keys; facility codes; and based-on
 * settings. It holds no logic, so nothing here checks that a selected id names an entry in its
 * list.
 */
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.BasedOn;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.OutputOptions;
using Ixrorio.Contracts.Domain.Themes.Layout;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Query.Facilities.FacilityTypeTheme;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.FieldComputer.Results
{
    public class GetFieldComputerSpecResult
    {
        public ActiveFso ActiveFso { get; set; }
        public SortListItem SortItem { get; set; }
        public string Name { get; set; }
        public LayoutListItem[] Layouts { get; set; }
        public System.Guid SelectedLayoutId { get; set; }
        public SortListItem[] Sorts { get; set; }
        public System.Guid SelectedSortId { get; set; }
        /// <summary>
        /// Nullable, unlike the other selection ids, so having no selected facility type theme can
        /// be shown as null.
        /// </summary>
        public System.Guid? SelectedFacilityTypeThemeId { get; set; }
        public OutputOptionSpecification OutputOptionSpecification { get; set; }
        /// <summary>
        /// Filter and FilterDefinition are separate FilterData values, and
        /// IsFilterDefinitionOverride is a separate flag that nothing here ties to either of them.
        /// </summary>
        public FilterData Filter { get; set; }
        public FilterData FilterDefinition { get; set; }
        public SortDateFirst SortDateFirstMode { get; set; }
        public MetaPropertyKey[] PropertyKeys { get; set; }
        public FacilityCode[] LayoutFacilityCodes { get; set; }
        public FacilityCode[] FacilityCodes { get; set; }
        public OutputClassType OutputClassType { get; set; }
        public PropertyTemplateContext PropertyTemplateContext { get; set; }
        public OutputMedium Medium { get; set; }
        public BasedOnSpecification BasedOnSpecification { get; set; }
        public BasedOnMode BasedOnMode { get; set; }
        public System.Guid LastDataEntrySortBySelectedRow { get; set; }
        public SortDateFirst LastSortDateFirstBySelectedRow { get; set; }
        public FacilityTypeThemeInfoForQuery[] FacilityTypeThemes { get; set; }
        public PromptItem[] Prompts { get; set; }
        public System.Guid SelectedPromptId { get; set; }
        public bool IsFilterDefinitionOverride { get; set; }
        public SortListItem[] AlternateSorts { get; set; }
        public MetaPropertyKey[] SearchFields { get; set; }
    }
}
