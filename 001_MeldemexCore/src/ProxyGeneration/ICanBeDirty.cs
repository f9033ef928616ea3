/*
 * Reports through a bool whether the object is dirty.
 */
namespace Meldemex.Core.ProxyGeneration
{
    public interface ICanBeDirty
    {
        bool IsDirty();
    }
}
