using System;
using Ixrorio.Contracts.Domain.SystemOptions.Primatives;

namespace Ixrorio.Contracts.Domain.SystemOptions.Commands
{
    /// <summary>
    /// Several option edits can be applied in one request.
    /// </summary>
    public class SetSystemOptionsCommand
    {
        /// <summary>
        /// The ID of the user in that profile. The requestor's ID.
        /// </summary>
        /// <remarks>Internal use only.</remarks>
        public Guid UserId { get; set; }

        /// <summary>
        /// Each entry is matched by Id.
        /// </summary>
        public SystemOptionEdit[] Options { get; set; }
    }
}
