/*
 * Extends IMenuNode with calls that attach a child and set the parent.
 */
namespace Ixrorio.Metadata.Security.Menu
{
    public interface IMenuNodeAddChildren : IMenuNode
    {
        void AddChild(IMenuNode child);
        void SetParent(IMenuNode parent);
    }
}
