/*
 * Returns the dirty properties as a single string for debugging.
 */
namespace Meldemex.Core.ProxyGeneration
{
    public interface IDebugDirtyData
    {
        string GetDirtyProperties();
    }
}
