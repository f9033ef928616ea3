/*
 * Runs module initialization either synchronously or as an awaitable Task.
 */
using System.Threading.Tasks;
using Meldemex.Core.Container.Activators;

namespace Meldemex.Core.Container
{
    public interface IContainerModuleInitializer
    {
        void Initialize();
        Task InitializeAsync();
    }
}
