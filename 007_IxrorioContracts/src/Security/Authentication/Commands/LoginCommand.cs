/*
 * Carries the user name, SecureString password and Active Directory domain for a login request;
 * Authenticate is set to true by the constructor.
 */
using System.Security;
using Ixrorio.Contracts.Query.Security;

namespace Ixrorio.Contracts.Security.Authentication.Commands
{
    public class LoginCommand
    {
        public LoginCommand()
        {
            Authenticate = true;
        }

        public string UserName { get; set; }
        public SecureString SecurePassword { get; set; }
        public ActiveDirectoryDomain Domain { get; set; }
        public bool Authenticate { get; set; }
    }
}
