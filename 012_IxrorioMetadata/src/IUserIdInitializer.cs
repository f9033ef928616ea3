using Ixrorio.Core.DataContext;

namespace Ixrorio.Metadata
{
    /// <summary>
    /// Puts the current user's id into the meta context.
    /// </summary>
    public interface IUserIdInitializer : IMetaContextInitializer
    {
    }
}
