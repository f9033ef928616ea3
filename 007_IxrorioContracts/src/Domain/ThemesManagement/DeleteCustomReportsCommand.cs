using System;

namespace Ixrorio.Contracts.Domain.ThemesManagement
{
    /// <summary>
    /// Command to delete a custom report
    /// </summary>
    public class DeleteCustomReportsCommand
    {
        /// <summary>
        /// Constructor of DeleteCustomReportsCommand
        /// </summary>
        /// <param name="id">Custom report ID to be deleted</param>
        public DeleteCustomReportsCommand(Guid id)
        {
            // This is the only place ID is assigned.
            ID = id;
        }

        /// <summary>
        /// Gets the ID of the custom report to be deleted.
        /// </summary>
        public Guid ID
        {
            // ID is fixed by the constructor; the private setter blocks later changes from outside
            // the class.
            get;
            private set;
        }
    }
}
