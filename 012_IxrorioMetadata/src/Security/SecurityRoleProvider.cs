using System;
using System.Collections.Generic;
using System.Linq;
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
    /// role without a parent role is its own parent.
    /// </summary>
    public class SecurityRoleProvider : ISecurityRoleProvider
    {
        private readonly IInstalledRoleProvider _installedRoleProvider;
        private readonly IUserRoleForQueryRepository _userRoleRepository;
        private readonly IUserRoleMenuDenialRepository _menuDenialRepository;

        public SecurityRoleProvider(IInstalledRoleProvider installedRoleProvider, IUserRoleForQueryRepository userRoleRepository,
            IUserRoleMenuDenialRepository menuDenialRepository)
        {
            _installedRoleProvider = installedRoleProvider;
            _userRoleRepository = userRoleRepository;
            _menuDenialRepository = menuDenialRepository;
        }

        public IEnumerable<UserRole> GetRoles()
        {
            return _installedRoleProvider.GetInstalledRoles()
                .Select(x => new UserRole { Id = x.Id, ParentId = x.Id, Restrictions = new UserRoleRestriction[0] })
                .Concat(((IBulkQueryableEntityRepository<UserRoleForQuery>)_userRoleRepository).GetAll().Select(ToUserRole))
                .ToArray();
        }

        /// <summary>
        /// Null for an unknown id.
        /// </summary>
        public UserRole GetRole(Guid id)
        {
            var installed = _installedRoleProvider.GetInstalledRole(id);
            if (installed != null) return new UserRole { Id = id, ParentId = id, Restrictions = new UserRoleRestriction[0] };
            var stored = _userRoleRepository.GetById(id).FirstOrDefault();
            return stored == null ? null : ToUserRole(stored);
        }

        private UserRole ToUserRole(UserRoleForQuery role)
        {
            return new UserRole
            {
                Id = role.Id,
                ParentId = role.UserRoleId ?? role.Id,
                Restrictions = _menuDenialRepository.GetByUserRoleId(role.Id).Select(ToRestriction).ToArray()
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
