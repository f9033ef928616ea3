/*
 * Asks which pipelines a user profile has selected for a new facility; the facility code is
 * optional and stays null when omitted.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.Facilities.Queries
{
    public class SelectedPipelineForNewFacilityQuery
    {
        public SelectedPipelineForNewFacilityQuery(Guid userProfileId, FacilityCode facilityCode = null)
        {
            UserProfileId = userProfileId;
            FacilityCode = facilityCode;
        }

        public Guid UserProfileId { get; private set; }
        public FacilityCode FacilityCode { get; private set; }
    }
}
