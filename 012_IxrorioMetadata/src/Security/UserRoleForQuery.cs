using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.Security
{
    /// <summary>
    /// A user role as stored (table UserRole), read through IUserRoleForQueryRepository.
    /// </summary>
    public class UserRoleForQuery : Entity, IAggregateRoot
    {
    }
}
