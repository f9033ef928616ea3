using Ixrorio.Core.DataContext;

namespace Ixrorio.Metadata.SystemOptions.Framework
{
    /// <summary>
    /// Loads the system options provider into the meta context.
    /// </summary>
    public interface ISystemOptionsInitializer : IMetaContextInitializer
    {
    }
}
