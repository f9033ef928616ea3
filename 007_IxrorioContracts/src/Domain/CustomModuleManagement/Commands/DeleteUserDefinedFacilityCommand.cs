using System;

namespace Ixrorio.Contracts.Domain.CustomModuleManagement.Commands
{
    /// <summary>
    /// Command to delete user defined facility
    /// </summary>
    public class DeleteUserDefinedFacilityCommand
    {
        /// <summary>
        /// Identifies the requesting user. It has no constructor, so it stays Guid.Empty unless the
        /// caller assigns it.
        /// </summary>
        public Guid UserId { get; set; }

        /// <summary>
        /// Gets or sets the id of the facility addition.
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        public Guid FacilityAdditionId { get; set; }

        /// <summary>
        /// Gets or sets the name of the facility code to be deleted.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string FacilityCode { get; set; }
    }
}
