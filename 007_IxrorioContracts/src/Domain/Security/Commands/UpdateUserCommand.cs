/*
 * Describes updating a user profile together with the hierarchy ids granted to that user.
 */
using Ixrorio.Contracts.Query.Security;
using System;

namespace Ixrorio.Contracts.Domain.Security.Commands
{
    /// <summary>
    /// Command to update user profile.
    /// </summary>
    public class UpdateUserCommand
    {
        public UserProfileInfo User { get; set; }
        public Guid[] GrantedHierarchyIds { get; set; }
        /// <summary>
        /// Marks whether GrantedHierarchyIds carries a change that should be applied.
        /// </summary>
        public bool IsHierarchyUpdated { get; set; }
    }
}
