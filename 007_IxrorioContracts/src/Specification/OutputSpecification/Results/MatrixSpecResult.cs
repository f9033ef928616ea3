/*
 * Describes a matrix output: its properties, facilities, output options, filter, sort settings and
 * based-on specification, plus mini-grid parent keys and definitions.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.BasedOn;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.OutputOptions;
using Ixrorio.Core.Primitives;
using Ixrorio.Contracts.Query.Filters.Primitives;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Results
{
    public class MatrixSpecResult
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
        public BasedOnSpecification BasedOnSpecification { get; set; }
        /// <summary>
        /// Two separate parent keys are held, one for the mini-grid itself and one for filtering
        /// it.
        /// </summary>
        public MetaParentKey MiniGridMetaParentKey { get; set; }
        public MetaParentKey MiniGridFilteringMetaParentKey { get; set; }
        /// <summary>
        /// Keyed by ActiveFsoToken, whose Equals and GetHashCode compare both GUIDs. A token
        /// rebuilt with ToToken from an equal ActiveFso therefore finds the same definition.
        /// Changing a key's ids after insertion makes its entry unreachable.
        /// </summary>
        public Dictionary<ActiveFsoToken, MiniGridDefinition> MiniGridDefinitions { get; set; }
        public ThemeOutput ThemeOutput { get; set; }
        public string SelectedLayoutThemeName { get; set; }
    }
}
