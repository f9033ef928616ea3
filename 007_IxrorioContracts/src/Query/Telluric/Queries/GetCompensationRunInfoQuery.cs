/*
 * Asks for compensation runs for a user profile over an array of inspection dates, with Mode
 * chosen from CompensationRunByDateMode.
 */
using Ixrorio.Contracts.Query.Telluric.Primitives;
using System;

namespace Ixrorio.Contracts.Query.Telluric.Queries
{
    public class GetCompensationRunInfoQuery
    {
        public CompensationRunByDateMode Mode { get; set; }
        public DateTime[] InspectionDateTime { get; set; }
        public Guid UserProfileId { get; set; }
    }
}
