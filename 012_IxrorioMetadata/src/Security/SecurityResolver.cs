using System;
using System.Linq;
using Meldemex.Core.Container;
using Ixrorio.Contracts.Domain.Security.Primitives;
using Ixrorio.Core.Primitives;
using Ixrorio.Core.Security;
using Ixrorio.Metadata.Security.Menu;

namespace Ixrorio.Metadata.Security
{
    /// <summary>
    /// Menu nodes: a level whose access level is not securable is always allowed, any other
    /// answer comes from the role's grants. Properties: denied when the role or its parent role
    /// holds a field-level restriction on the key. The administrator is the built-in SysAdmin role
    /// and the roles derived from it. The menu resolver is made only for menu questions, as it
    /// builds the whole menu.
    /// </summary>
    public class SecurityResolver : ISecurityResolver
    {
        private readonly IFactory<ISecurityRoleProvider> _securityRoleProvider;
        private readonly IFactory<IMenuAccessSecurityResolver> _menuAccessSecurityResolver;
        private readonly IMenuNodeLevelConfig _menuNodeLevelConfig;

        public SecurityResolver(IFactory<ISecurityRoleProvider> securityRoleProvider, IFactory<IMenuAccessSecurityResolver> menuAccessSecurityResolver,
            IMenuNodeLevelConfig menuNodeLevelConfig)
        {
            _securityRoleProvider = securityRoleProvider;
            _menuAccessSecurityResolver = menuAccessSecurityResolver;
            _menuNodeLevelConfig = menuNodeLevelConfig;
        }

        public bool CanAccess(Guid roleId, MetaPropertyKey propertyKey)
        {
            var provider = _securityRoleProvider.Create();
            var role = provider.GetRole(roleId);
            if (role == null) return true;
            var roles = role.ParentId == role.Id ? new[] { role } : new[] { role, provider.GetRole(role.ParentId) };
            return !roles.Where(r => r?.Restrictions != null).SelectMany(r => r.Restrictions)
                .Any(r => r.MenuAccessLevel == MenuAccessLevel.Field && Equals(r.MetaPropertyKey, propertyKey));
        }

        public bool CanAccess(Guid roleId, MenuNodeId menuNodeId)
        {
            return Has(roleId, menuNodeId, MenuAccessLevel.Access);
        }

        public bool CanEdit(Guid roleId, MenuNodeId menuNodeId)
        {
            return Has(roleId, menuNodeId, MenuAccessLevel.Edit);
        }

        public bool CanAdd(Guid roleId, MenuNodeId menuNodeId)
        {
            return Has(roleId, menuNodeId, MenuAccessLevel.Add);
        }

        public bool CanDelete(Guid roleId, MenuNodeId menuNodeId)
        {
            return Has(roleId, menuNodeId, MenuAccessLevel.Delete);
        }

        public bool IsAdministrator(Guid roleId)
        {
            return IsIntalledAdministrator(roleId) || _securityRoleProvider.Create().GetRole(roleId)?.ParentId == InstalledUserRoleIds.SysAdmin;
        }

        public bool IsIntalledAdministrator(Guid roleId)
        {
            return roleId == InstalledUserRoleIds.SysAdmin;
        }

        private bool Has(Guid roleId, MenuNodeId menuNodeId, MenuAccessLevel accessLevel)
        {
            return _menuNodeLevelConfig.IsNonSecurableAccessLevel(menuNodeId.MenuNodeLevel, accessLevel)
                   || _menuAccessSecurityResolver.Create().HasGrant(roleId, menuNodeId, accessLevel);
        }
    }
}
