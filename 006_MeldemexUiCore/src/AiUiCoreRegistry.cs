using Meldemex.Core.Container;
using Meldemex.Core.Container.Scanning;
using Meldemex.Ui.Core.App;
using Meldemex.Ui.Core.Bootstrap.Resources;
using Meldemex.Ui.Core.ExceptionReporting.Services;

namespace Meldemex.Ui.Core
{
    /// <summary>
    /// Registers the UI core services of this assembly; the rest join by the default convention
    /// (IName for Name).
    /// </summary>
    public class AiUiCoreRegistry : IImmutableContainerModule
    {
        public void Configure(IConfigContainer c)
        {
            ConfigureImmutables(c);
        }

        public void ConfigureImmutables(IConfigContainer c)
        {
            // One instance: the bootstrapper initialises it and the task processor reports through it.
            c.Set<IApplicationEventManager, ApplicationEventManager>(true);
            // Its name does not follow the default convention.
            c.Set<IDispatcher, DispatcherProxy>(true);

            new Scanner().Scan(c, s =>
            {
                s.TheCallingAssembly();
                s.AddAllTypesOf<IResourceConvention>();
                s.WithDefaultConvention();
            });
        }
    }
}
