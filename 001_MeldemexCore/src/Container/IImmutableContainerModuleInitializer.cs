/*
 * An initializer that adds an immutable-specific step, in sync and async form, to the base
 * Initialize pair.
 */
using System.Threading.Tasks;
using Meldemex.Core.Container.Activators;

namespace Meldemex.Core.Container
{
    public interface IImmutableContainerModuleInitializer : IContainerModuleInitializer
    {
        void InitializeImmutables();
        Task InitializeImmutablesAsync();
    }
}
