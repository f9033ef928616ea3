/*
 * Mutable record of a directory domain: id, name, credentials and server path, all plain settable
 * properties.
 */
using System;

namespace Ixrorio.Contracts.Query.Security
{
    public class ActiveDirectoryDomain
    {
        public Guid Id { get; set; }
        public string DomainName { get; set; }
        public string DomainUserName { get; set; }
        public string DomainPassword { get; set; }
        public string DomainServerPath { get; set; }
    }
}
