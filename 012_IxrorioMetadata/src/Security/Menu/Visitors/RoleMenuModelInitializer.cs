/*
 * Clears the Selected flag of every node the walk reaches.
 */
namespace Ixrorio.Metadata.Security.Menu.Visitors
{
    public class RoleMenuModelInitializer : IRoleMenuModelVisitor
    {
        public void Visit(RoleMenuModel model)
        {
            model.Selected = false;
        }
    }
}
