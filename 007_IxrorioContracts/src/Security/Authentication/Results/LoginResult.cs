/*
 * Reports a login outcome: the string constructor fills only Error, the Guid constructor fills
 * only UserProfileId, and the other member stays at its default.
 */
using System;

namespace Ixrorio.Contracts.Security.Authentication.Results
{
    public class LoginResult
    {
        /// <summary>
        ///     For JSON serialization
        /// </summary>
        public LoginResult()
        {
        }

        public LoginResult(string error)
        {
            Error = error;
        }

        public LoginResult(Guid userProfileId)
        {
            UserProfileId = userProfileId;
        }

        public string Error { get; private set; }
        public Guid UserProfileId { get; set; }
    }
}
