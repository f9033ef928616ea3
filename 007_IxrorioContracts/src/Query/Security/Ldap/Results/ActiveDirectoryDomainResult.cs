/*
 * Immutable result wrapping domains as a sequence; the constructor stores the given enumerable
 * reference, so a lazy query would run again on each enumeration.
 */
using System.Collections.Generic;

namespace Ixrorio.Contracts.Query.Security.Ldap.Results
{
    public class ActiveDirectoryDomainResult
    {
        public ActiveDirectoryDomainResult(IEnumerable<ActiveDirectoryDomain> domains)
        {
            Domains = domains;
        }

        public IEnumerable<ActiveDirectoryDomain> Domains { get; private set; }
    }
}
