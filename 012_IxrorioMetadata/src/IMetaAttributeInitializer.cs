using Ixrorio.Core.DataContext;

namespace Ixrorio.Metadata
{
    /// <summary>
    /// Builds the attribute layout theme providers and puts them into the meta context.
    /// </summary>
    public interface IMetaAttributeInitializer : IMetaContextInitializer
    {
    }
}
