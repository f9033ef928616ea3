using System;

namespace Ixrorio.Contracts.Domain.Security.Commands
{
    /// <summary>
    /// Id is nullable, so a request can arrive without an id.
    /// </summary>
    public class CreateLocalDomainCommand
    {
        /// <summary>
        /// Gets or sets the name of the domain.
        /// </summary>
        /// <value>
        /// The name of the domain.
        /// </value>
        public String DomainName { get; set; }

        /// <summary>
        /// Gets or sets the LDAP path.
        /// </summary>
        /// <value>
        /// The LDAP path.
        /// </value>
        public String LdapPath { get; set; }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public Nullable<Guid> Id { get; set; }
    }
}
