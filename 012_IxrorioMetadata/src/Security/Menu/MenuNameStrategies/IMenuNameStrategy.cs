/*
 * Strategy contract: CanHandle tests a MenuNodeLevel, and Create builds a name string from a node,
 * a context and flags.
 */
namespace Ixrorio.Metadata.Security.Menu.MenuNameStrategies
{
    public interface IMenuNameStrategy
    {
        bool CanHandle(MenuNodeLevel menuNodeLevel);
        string Create(IMenuHierarchyNode node, IMenuModelCreateContext parentContext, string nameToLocalize,
            bool isUserEnteredName);
    }
}
