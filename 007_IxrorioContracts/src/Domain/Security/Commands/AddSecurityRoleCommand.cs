using System;

namespace Ixrorio.Contracts.Domain.Security.Commands
{
    public class AddSecurityRoleCommand
    {
        /// <summary>
        /// Name and Description are free text with no validation here.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the parent role id.
        /// </summary>
        /// <value>
        /// The parent role id.
        /// </value>
        public Guid ParentRoleId { get; set; }

        public string Description { get; set; }
    }
}
