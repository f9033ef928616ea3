/*
 * Pairs a menu node that accepts children with the context it was created in; node strategies
 * return lists of these.
 */
namespace Ixrorio.Metadata.Security.Menu
{
    public class MenuModelConfigCreateResult
    {
        public IMenuNodeAddChildren MenuNode { get; private set; }
        public IMenuModelCreateContext Context { get; private set; }

        public MenuModelConfigCreateResult(IMenuNodeAddChildren menuNode, IMenuModelCreateContext context)
        {
            MenuNode = menuNode;
            Context = context;
        }
    }
}
