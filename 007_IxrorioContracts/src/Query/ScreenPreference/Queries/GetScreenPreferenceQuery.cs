/*
 * Asks for the preference stored for one user and one screen, by their ids.
 */
using System;

namespace Ixrorio.Contracts.Query.ScreenPreference.Queries
{
    public class GetScreenPreferenceQuery
    {
        public Guid UserId { get; set; }
        public Guid ScreenId { get; set; }
    }
}
