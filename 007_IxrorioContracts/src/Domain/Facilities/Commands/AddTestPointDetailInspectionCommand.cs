using System;

namespace Ixrorio.Contracts.Domain.Facilities.Commands
{
    /// <summary>
    /// The Command to Add Test Point Detail Inspection for FacilityInspections mined Cathode Point Log Page
    /// </summary>
    public class AddTestPointDetailInspectionCommand
    {
        /// <summary>
        /// The Parent FacilityInspectionId of the new Child TestPointDetailInspection 
        /// </summary>
        public Guid FacilityInspectionId { get; set; }

        ///<summary>
        /// The Parent FacilityInformationId of the new Child TestPointDetailInspection 
        /// </summary>
        public Guid FacilityInformationId { get; set; }
    }
}
