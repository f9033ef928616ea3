using System;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.Security
{
    /// <summary>
    /// A user role as stored (table UserRole), read through IUserRoleForQueryRepository. UserRoleId is
    /// the role it derives from.
    /// </summary>
    public class UserRoleForQuery : Entity, IAggregateRoot
    {
        public virtual string Name { get; set; }
        public virtual string Description { get; set; }
        public virtual Guid? UserRoleId { get; set; }
    }
}
