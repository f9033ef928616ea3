using Ixrorio.Core.DataContext;

namespace Ixrorio.Metadata
{
    /// <summary>
    /// Builds the merged schedule definitions and puts them into the meta context.
    /// </summary>
    public interface IMetaSchedulingDefinitionsInitializer : IMetaContextInitializer
    {
    }
}
