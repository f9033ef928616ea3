using System.Collections.Generic;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.ScenarioGuids
{
    /// <summary>
    /// One output scenario (output class, medium, facility selection mode, facility codes and, for
    /// mini grids, the parent key) with the fixed ids of its facility specific output (FsoGuid)
    /// and instance (FsoiGuid). Instances are compared by reference, as ScenarioGuidsProvider's
    /// index sets need.
    /// </summary>
    public class ScenarioWithGuid
    {
        public OutputClassType OutputClassType { get; set; }
        public OutputMedium Medium { get; set; }
        public FacilitySpecificOutputTypeMode FacilityTypesListDescription { get; set; }
        public IEnumerable<FacilityCode> FacilityCodes { get; set; }
        public string FsoGuid { get; set; }
        public string FsoiGuid { get; set; }
        public MetaParentKey MiniGridMetaParentKey { get; set; }
    }
}
