/*
 * Contract exposing a readable and writable user profile id as a Guid.
 */
using System;

namespace Ixrorio.Core.Security {
    public interface ILoggedInUserProfileIdProvider {
        Guid UserProfileId { get; set; }
    }
}
