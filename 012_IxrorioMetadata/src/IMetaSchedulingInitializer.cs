using Ixrorio.Core.DataContext;

namespace Ixrorio.Metadata
{
    /// <summary>
    /// Builds the merged scheduling providers and puts them into the meta context.
    /// </summary>
    public interface IMetaSchedulingInitializer : IMetaContextInitializer
    {
    }
}
