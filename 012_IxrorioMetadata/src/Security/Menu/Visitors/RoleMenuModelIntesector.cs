/*
 * Selects menu entries that the role restricts at the given access level. It checks each entry's
 * own id or, for levels filtered by the selected module, the id made from the level alone. A match
 * selects the entry and walks its subtree with a restrictor.
 */
using Ixrorio.Contracts.Domain.Security.Primitives;

namespace Ixrorio.Metadata.Security.Menu.Visitors
{
    public class RoleMenuModelIntesector : IRoleMenuModelVisitor
    {
        private readonly UserRole _role;
        private readonly IMenuNodeLevelConfig _config;

        public RoleMenuModelIntesector(UserRole role, MenuAccessLevel menuAccessLevel, IMenuNodeLevelConfig config)
        {
            _role = role;
            _menuAccessLevel = menuAccessLevel;
            _config = config;
        }

        private readonly MenuAccessLevel _menuAccessLevel;

        public void Visit(RoleMenuModel model)
        {
            if (_role.RoleContainsRestriction(model.MenuNodeId, _menuAccessLevel) || HasPredecessorRestrictionAndIsFilteredBySelectedModule(model))
            {
                model.Selected = true;
                var visitiors = new RoleMenuModelRestrictor(_config);
                // The nested walk starts at this entry, so the restrictor revisits it; a customize
                // item keeps the true value just set. The outer walk then visits the descendants
                // again.
                model.AcceptVisitor(visitiors);
            }
        }

        private bool HasPredecessorRestrictionAndIsFilteredBySelectedModule(RoleMenuModel model)
        {
            return _config.IsFilteredBySelectedModule(model.MenuNodeId.MenuNodeLevel)
                   && _role.RoleContainsRestriction(model.MenuNodeId.MenuNodeLevel.ToMenuNodeId(), _menuAccessLevel);
        }
    }
}
