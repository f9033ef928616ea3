/*
 * Lists the pipelines selected for a new facility. Each item names its pipeline and right of way,
 * and may also carry an existing facility's ids and identifier.
 */
using System;

namespace Ixrorio.Contracts.Query.Facilities.Results
{
    public class SelectedPipelineForNewFacilityResult
    {
        public SelectedPipelineForNewFacilityItem[] SelectedPipelines { get; set; }
    }

    public class SelectedPipelineForNewFacilityItem
    {
        public Guid PipelineId { get; set; }
        public Guid RightOfWayId { get; set; }
        public string PipelineCode { get; set; }
        public string PipelineName { get; set; }
        public string RightOfWayCode { get; set; }
        public string RightOfWayName { get; set; }

        /// <summary>
        /// Nullable, so an item may come without any facility.
        /// </summary>
        public Guid? FacilityId { get; set; }
        public Guid? FacilityPipelineId { get; set; }
        public string FacilityIdentifier { get; set; }
    }
}
