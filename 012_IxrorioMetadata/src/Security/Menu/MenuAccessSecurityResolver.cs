/*
 * Works out which menu nodes each security role is denied at each access level and answers grant
 * queries from that cache. On the first HasGrant call, every role is loaded and, for each one, a
 * fresh RoleMenuModel tree is built from the menu model builder. For each of the four access
 * levels, that tree is reset by an initializer visitor and then intersected with the parent role
 * and, when distinct, the role itself. The nodes left selected become restrictions. Access
 * restrictions then cascade into Add, Edit and Delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Extensions;
using Ixrorio.Contracts.Domain.Security.Primitives;
using Ixrorio.Metadata.Security.Menu.Visitors;

namespace Ixrorio.Metadata.Security.Menu
{
    [ExcludeFromScan]
    public class MenuAccessSecurityResolver : IMenuAccessSecurityResolver
    {
        private readonly IFactory<ISecurityRoleProvider> _securityRoleProviderFactory;
        private readonly IMenuNodeLevelConfig _menuNodeLevelConfig;
        private readonly IMenuModelBuilder _menuModelBuilder;
        /// <summary>
        /// Keyed by role id and filled once per resolver instance on first use of Value. The
        /// default Lazy mode lets only one thread run the initializer.
        /// </summary>
        private readonly Lazy<Dictionary<Guid, IEnumerable<UserRoleRestriction>>> _userRoleRestrictionsByRole;

        public MenuAccessSecurityResolver(
            IFactory<ISecurityRoleProvider> securityRoleProviderFactory,
            IMenuNodeLevelConfig menuNodeLevelConfig,
            IMenuModelBuilder menuModelBuilder)
        {
            _securityRoleProviderFactory = securityRoleProviderFactory;
            _menuNodeLevelConfig = menuNodeLevelConfig;
            _menuModelBuilder = menuModelBuilder;
            _userRoleRestrictionsByRole = new Lazy<Dictionary<Guid, IEnumerable<UserRoleRestriction>>>(InitRoleRestrictionsByRole);
        }

        private Dictionary<Guid, IEnumerable<UserRoleRestriction>> InitRoleRestrictionsByRole()
        {
            var roleRestrictions = new Dictionary<Guid, IEnumerable<UserRoleRestriction>>();
            // Roles are materialized so the parent lookup searches the same set. Single throws
            // unless exactly one role has the parent id. A role whose ParentId equals its own Id
            // resolves to itself, and Add throws on a duplicate role id.
            var userRoles = _securityRoleProviderFactory.Create().GetRoles().ToArray();
            userRoles.ForEach(r =>
            {
                roleRestrictions.Add(r.Id,
                    GetIntersectedRole(r, userRoles.Single(p => p.Id == r.ParentId)));
            });

            return roleRestrictions;
        }

        /// <summary>
        /// Throws for a role id missing from the cache. Denies only when a restriction carries both
        /// the given node and the given level. For example, with {(N1, Edit)}, N1 at Edit gives
        /// false and N1 at Access gives true.
        /// </summary>
        public bool HasGrant(Guid roleId, MenuNodeId menuNodeId, MenuAccessLevel accessLevel)
        {
            var restrictions = _userRoleRestrictionsByRole.Value[roleId];
            var defaultforAccessLevel = restrictions.Where(r => r.MenuAccessLevel == accessLevel).ToArray();
            var restrictedForRole = restrictions.Where(r => r.MenuNodeId == menuNodeId).ToArray();
            return !defaultforAccessLevel.Intersect(restrictedForRole).Any();
        }

        private IEnumerable<UserRoleRestriction> GetIntersectedRole(UserRole role, UserRole parentRole)
        {
            // A new tree per role, because the visitors change the Selected state of the nodes.
            var menuModel = _menuModelBuilder.BuildRootNodes().ToArray().Select(rn => ConvertRecursive(rn, null)).ToArray();

            var access = UserRoleRestrictionsForAccessLevel(menuModel, parentRole, MenuAccessLevel.Access, role);
            // Levels cascade downward: a node restricted at Access is also restricted at Add,
            // then Edit, then Delete. For example, a node at Access yields four restrictions, one
            // per level.
            var add = UserRoleRestrictionsForAccessLevel(menuModel, parentRole, MenuAccessLevel.Add, role)
                .Union(access.Select(a => new UserRoleRestriction(a.MenuNodeId, MenuAccessLevel.Add)).ToArray());
            var edit = UserRoleRestrictionsForAccessLevel(menuModel, parentRole, MenuAccessLevel.Edit, role)
                .Union(add.Select(e => new UserRoleRestriction(e.MenuNodeId, MenuAccessLevel.Edit)));
            var delete = UserRoleRestrictionsForAccessLevel(menuModel, parentRole, MenuAccessLevel.Delete, role)
                .Union(edit.Select(a => new UserRoleRestriction(a.MenuNodeId, MenuAccessLevel.Delete)));

            return access.Union(add).Union(edit).Union(delete).ToArray();
        }

        private IEnumerable<UserRoleRestriction> UserRoleRestrictionsForAccessLevel(RoleMenuModel[] menuModel, UserRole parentRole, MenuAccessLevel accessLevel, UserRole role)
        {
            var visitor = new RoleMenuModelInitializer();
            // The same tree is reused for all four levels, so it is initialized before each
            // level's intersection.
            menuModel.ForEach(mm => mm.AcceptVisitor(visitor));

            IntersectWithRole(menuModel, parentRole, accessLevel);

            // Skipped for a role that is its own parent, since the parent pass already covered it.
            if (role.Id != role.ParentId)
            {
                IntersectWithRole(menuModel, role, accessLevel);
            }

            return GetRestrictions(menuModel).Select(r => new UserRoleRestriction(r, accessLevel));
        }

        private IEnumerable<MenuNodeId> GetRestrictions(IEnumerable<RoleMenuModel> menuModel)
        {
            // ToArray snapshots the selected ids immediately, before the next level's visitors
            // alter the shared tree. FlattenHierarchy includes every descendant.
            return menuModel.SelectMany(mm => mm.FlattenHierarchy(m => m.Children))
                .Where(fmm => fmm.Selected)
                .Select(fmm => fmm.MenuNodeId)
                .ToArray();
        }

        private void IntersectWithRole(IEnumerable<RoleMenuModel> menuModel, UserRole parentRole, MenuAccessLevel menuAccessLevel)
        {
            var visitor = new RoleMenuModelIntesector(parentRole, menuAccessLevel, _menuNodeLevelConfig);
            menuModel.ForEach(fmm => fmm.AcceptVisitor(visitor));
        }

        /// <summary>
        /// Each child attaches itself to its parent's Children before recursing, so only the root's
        /// return value matters. A null parent marks a root.
        /// </summary>
        private RoleMenuModel ConvertRecursive(IMenuNode menuNode, RoleMenuModel parentMenuModel)
        {
            var model = new RoleMenuModel();
            if (parentMenuModel.IsNotNull()) { parentMenuModel.Children.Add(model); }
            model.MenuNodeId = menuNode.MenuNodeId;
            menuNode.GetChildren().ForEach(c => ConvertRecursive(c, model));
            return model;
        }
    }
}
