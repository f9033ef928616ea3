/*
 * Gathers the settings for a report run in one settable bag. These are property keys and facility
 * codes, output class and medium, template context, output options, filter, ActiveFso, date-first
 * sort mode, sort item and based-on mode. Nothing is initialized, so array and object members stay
 * null until set.
 */
using Ixrorio.Core.Primitives;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.OutputOptions;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Results
{
    public class DynaReportSpecResult
    {
        public MetaPropertyKey[] PropertyKeys { get; set; }
        public FacilityCode[] FacilityCodes { get; set; }
        public OutputClassType OutputClassType { get; set; }
        public PropertyTemplateContext PropertyTemplateContext { get; set; }
        public OutputOptionSpecification OutputOptionSpecification { get; set; }
        public FilterData Filter { get; set; }
        public ActiveFso ActiveFso { get; set; }
        public OutputMedium Medium { get; set; }
        public SortDateFirst SortDateFirstMode { get; set; }
        public SortListItem SortItem { get; set; }
        public BasedOnMode BasedOnMode { get; set; }
    }
}
