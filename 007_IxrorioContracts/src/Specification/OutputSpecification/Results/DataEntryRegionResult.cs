/*
 * Groups the output regions, facility type regions and facility-specific output items returned for
 * data entry under one id and module code.
 */
using Ixrorio.Contracts.Metadata.MetaModules;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Results
{
    public class DataEntryRegionResult
    {
        public System.Guid Id { get; set; }
        public ModuleCode ModuleCode{ get; set; }
        public OutputRegion[] OutputRegions { get; set; }
        public FacilityTypeRegion[] FacilityTypeRegions { get; set; }
        public FsoItem[] FsoRegions { get; set; }
    }

}
