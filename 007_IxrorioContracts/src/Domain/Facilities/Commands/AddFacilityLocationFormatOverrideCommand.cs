using Ixrorio.Contracts.Domain.Facilities.DataProcessing;
using Ixrorio.Contracts.Specification.OutputSpecification;

namespace Ixrorio.Contracts.Domain.Facilities.Commands
{
    /// <summary>
    /// Add the Facility Location Format Override using Pipeline and FacilityType as base
    /// </summary>
    public class AddFacilityLocationFormatOverrideCommand
    {
        /// <summary>
        /// PropertyName-Value pairing to specify creation for Pipeline
        /// </summary>
        public PropertyNameAndValue Pipeline { get; set; }
        /// <summary>
        /// PropertyName-Value pairing to specify creation for FacilityType
        /// </summary>
        public PropertyNameAndValue[] FacilityTypes { get; set; }
    }
}
