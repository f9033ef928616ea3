/*
 * Visitor contract with one Visit call that receives a RoleMenuModel.
 */
namespace Ixrorio.Metadata.Security.Menu.Visitors
{
    public interface IRoleMenuModelVisitor
    {
        void Visit(RoleMenuModel model);
    }
}
