/*
 * Reads the current process's user name and domain from System.Environment on every call and
 * returns them in a mutable UserInfo holder.
 */
using System;

namespace Meldemex.Core.Licensing.Contracts
{
    public class EnvironmentUserInfoProvider : IEnvironmentUserInfoProvider
    {
        public UserInfo GetUserInfo()
        {
            return new UserInfo(Environment.UserName, Environment.UserDomainName);
        }
    }

    public class UserInfo
    {
        public UserInfo(string username, string domain)
        {
            Username = username;
            Domain = domain;
        }

        public string Username { get; set; }

        public string Domain { get; set; }
    }

}
