/*
 * Selects each visited entry unless its level's settings mark it as a customize menu item. Such an
 * item is left untouched, neither selected nor cleared.
 */
namespace Ixrorio.Metadata.Security.Menu.Visitors
{
    public class RoleMenuModelRestrictor : IRoleMenuModelVisitor
    {
        private readonly IMenuNodeLevelConfig _menuNodeLevelConfig;

        public RoleMenuModelRestrictor(IMenuNodeLevelConfig menuNodeLevelConfig)
        {
            _menuNodeLevelConfig = menuNodeLevelConfig;
        }

        public void Visit(RoleMenuModel model)
        {
            if (_menuNodeLevelConfig.GetMenuNodeSettings(model.MenuNodeId.MenuNodeLevel).IsCustomizeMenuItem)
                return;

            model.Selected = true;
        }
    }
}
