/*
 * Returns facility-pipeline rows and sub-facility rows in two separate arrays. Each row repeats
 * its FacilityIdentifier and FacilityCode, so the two arrays can be joined by identifier.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.Bridging.Results
{
    public class FacilityDataForFacilityIdentifierResult
    {
        public FacilityPipelineWithFacilityIdentifier[] FacilityData { get; set; }
        public SubFacilityByFacilityIdentifier[] SubFacilityData { get; set; }
    }

    /// <summary>
    /// One facility-pipeline link with its identifier, facility code and pipeline code.
    /// </summary>
    public class FacilityPipelineWithFacilityIdentifier
    {
        public Guid FacilityPipelineId { get; set; }
        public string FacilityIdentifier { get; set; }
        public FacilityCode FacilityCode { get; set; }
        public string PipelineCode { get; set; }
    }

    /// <summary>
    /// One named sub-facility tied to a facility identifier and facility code.
    /// </summary>
    public class SubFacilityByFacilityIdentifier
    {
        public Guid SubFacilityId { get; set; }
        public string FacilityIdentifier { get; set; }
        public string SubFacilityName { get; set; }
        public FacilityCode FacilityCode { get; set; }
    }
}
