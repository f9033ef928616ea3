using System;
using Ixrorio.Contracts.Domain.PropertySources.Primitives;

namespace Ixrorio.Contracts.Domain.CustomModuleManagement.Commands
{
    /// <summary>
    /// Carries a batch of user defined modules to save, together with the requesting user.
    /// </summary>
    public class SaveUserDefinedModulesCommand
    {
        /// <summary>
        /// This is a public field rather than a property. It is false unless the caller sets it.
        /// </summary>
        public bool CreateConstraints;

        /// <summary>
        /// Gets or sets the user ID.
        /// </summary>
        /// <value>
        /// The user ID.
        /// </value>
        /// <remarks>Internal use only.</remarks>
        public Guid UserId { get; set; }

        /// <summary>
        /// Gets or sets the user defined modules addition.
        /// </summary>
        /// <value>
        /// The user defined modules addition.
        /// </value>
        public UserDefinedModulesAddition UserDefinedModulesAddition { get; set; }
    }
}
