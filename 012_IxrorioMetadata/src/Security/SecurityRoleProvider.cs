using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Data;
using Ixrorio.Contracts.Domain.Security.Primitives;
using Ixrorio.Contracts.Metadata.MetaModules;
using Ixrorio.Core.Domain;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.Security.Menu;

namespace Ixrorio.Metadata.Security
{
    /// <summary>
    /// The built-in roles (their own parents, no restrictions) and the stored roles (table
    /// UserRole), each with its menu denials (table UserRoleMenuDenial) as restrictions. A stored
    /// role without a parent role is its own parent. The tables are read in a transaction of their
    /// own, as the other providers of a connection read theirs.
    /// </summary>
    public class SecurityRoleProvider : ISecurityRoleProvider
    {
        private readonly IInstalledRoleProvider _installedRoleProvider;
        private readonly IFactory<ITransactionBoundary> _transactionFactory;

        public SecurityRoleProvider(IInstalledRoleProvider installedRoleProvider, IFactory<ITransactionBoundary> transactionFactory)
        {
            _installedRoleProvider = installedRoleProvider;
            _transactionFactory = transactionFactory;
        }

        public IEnumerable<UserRole> GetRoles()
        {
            return _installedRoleProvider.GetInstalledRoles()
                .Select(x => new UserRole { Id = x.Id, ParentId = x.Id, Restrictions = new UserRoleRestriction[0] })
                .Concat(Read(c => ((IBulkQueryableEntityRepository<UserRoleForQuery>)c.Get<IUserRoleForQueryRepository>()).GetAll().Select(x => ToUserRole(c, x)).ToArray()))
                .ToArray();
        }

        /// <summary>
        /// Null for an unknown id.
        /// </summary>
        public UserRole GetRole(Guid id)
        {
            var installed = _installedRoleProvider.GetInstalledRole(id);
            if (installed != null) return new UserRole { Id = id, ParentId = id, Restrictions = new UserRoleRestriction[0] };
            return Read(c =>
            {
                var stored = c.Get<IUserRoleForQueryRepository>().GetById(id).FirstOrDefault();
                return stored == null ? null : ToUserRole(c, stored);
            });
        }

        private T Read<T>(Func<IContainer, T> read)
        {
            return _transactionFactory.Create().Execute((c, a) => read(c), IsolationLevel.ReadUncommitted);
        }

        private static UserRole ToUserRole(IContainer c, UserRoleForQuery role)
        {
            return new UserRole
            {
                Id = role.Id,
                ParentId = role.UserRoleId ?? role.Id,
                Restrictions = c.Get<IUserRoleMenuDenialRepository>().GetByUserRoleId(role.Id).Select(ToRestriction).ToArray()
            };
        }

        /// <summary>
        /// A denial row names its menu node by its parts; a field-level denial names the property
        /// in the key's text form (Parent.Property).
        /// </summary>
        private static UserRoleRestriction ToRestriction(UserRoleMenuDenial denial)
        {
            var menuNodeId = new MenuNodeId((MenuNodeLevel)denial.MenuNodeLevel,
                denial.ModuleCode == null ? null : new ModuleCode(denial.ModuleCode),
                denial.FacilitySpecificOutputId, denial.FacilitySpecificOutputInstanceId,
                denial.FacilityCode == null ? null : new FacilityCode(denial.FacilityCode));
            var separator = denial.PropertyName?.IndexOf(MetaPropertyKey.MEMBER_SEPARATOR) ?? -1;
            var propertyKey = separator > 0
                ? new MetaPropertyKey(new MetaParentKey(denial.PropertyName.Substring(0, separator)), denial.PropertyName.Substring(separator + 1))
                : null;
            return new UserRoleRestriction(menuNodeId, (MenuAccessLevel)denial.DenialType, propertyKey);
        }
    }
}
