/*
 * Result wrapper that holds one ActiveDirectoryUserInfo value for a user-info request.
 */
using Meldemex.Core.ActiveDirectory;

namespace Ixrorio.Contracts.Query.ActiveDirectory.Results
{
    public class GetActiveDirectoryUserInfoResults
    {
        public ActiveDirectoryUserInfo UserInfo { get; set; }
    }
}
