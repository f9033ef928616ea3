/*
 * A persisted domain record holding a Name and an LDAP path, stored by DomainRepository in the
 * Domain table's Name and LDAPPath columns.
 */
using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
using Meldemex.Core;
using Meldemex.Core.Extensions;
using Ixrorio.Core.Domain;
using Ixrorio.Core.SystemOptions;

using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
using AiC = Meldemex.Core;

namespace Ixrorio.Metadata.SystemOptions.Framework
{
	public class Domain : Entity, IAggregateRoot
	{
		public virtual string Name { get; set; }
		public virtual string LdapPath { get; set; }
	}
}
