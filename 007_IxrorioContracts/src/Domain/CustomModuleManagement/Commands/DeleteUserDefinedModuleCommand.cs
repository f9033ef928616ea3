using System;

namespace Ixrorio.Contracts.Domain.CustomModuleManagement.Commands
{
    /// <summary>
    /// Command to delete user defined module
    /// </summary>
    public class DeleteUserDefinedModuleCommand
    {
        /// <summary>
        /// Identifies the requesting user. It is Guid.Empty unless assigned. ModuleAdditionId is
        /// nullable, so the module can be named by ModuleCode alone.
        /// </summary>
        public Guid UserId { get; set; }

        /// <summary>
        /// Gets or sets the id of the module.
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        public Guid? ModuleAdditionId { get; set; }

        /// <summary>
        /// Gets or sets the name of the module code to be deleted.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string ModuleCode { get; set; }
    }
}
