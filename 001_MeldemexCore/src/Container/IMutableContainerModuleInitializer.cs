/*
 * An initializer that adds a mutable-specific step, in sync and async form, to the base Initialize
 * pair.
 */
using System.Threading.Tasks;
using Meldemex.Core.Container.Activators;

namespace Meldemex.Core.Container
{
    public interface IMutableContainerModuleInitializer : IContainerModuleInitializer
    {
        void InitializeMutables();
        Task InitializeMutablesAsync();
    }
}
