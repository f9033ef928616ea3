/*
 * Creates per-connection child containers of the root container. When the root holds a connection
 * container module, the module's registrations go into an intermediate frozen child, and the
 * caller's config is applied to a mutable child of that frozen layer. Otherwise the config goes
 * onto a direct child of the root. The async variants run the same creation through
 * ITaskProcessor.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Meldemex.Core.Threading;

namespace Meldemex.Core.Container
{
    public class ConnectionContainerFactory : IConnectionContainerFactory
    {
        protected readonly IContainer container;
        protected readonly ITaskProcessor taskProcessor;

        public ConnectionContainerFactory(IContainer container, ITaskProcessor taskProcessor)
        {
            this.container = container;
            this.taskProcessor = taskProcessor;
        }

        public virtual IContainer Create()
        {
            return CreateConnectionContainer(c => { });
        }

        public virtual IContainer Create(Action<IConfigExpression> config)
        {
            return CreateConnectionContainer(config);
        }

        public virtual Task<IContainer> CreateAsync()
        {
            return CreateConnectionContainerAsync(c => { });
        }

        public virtual Task<IContainer> CreateAsync(Action<IConfigExpression> config)
        {
            return CreateConnectionContainerAsync(config);
        }

        protected virtual IContainer CreateConnectionContainer(Action<IConfigExpression> config)
        {
            IContainer connectionContainer;

            IConnectionContainerModule connectionContainerModule;
            if (!TryGetConnectionContainerModule(container, out connectionContainerModule))
            {
                connectionContainer = container.CreateChildContainer(config);
            }
            else
            {
                // A new frozen layer is built on every call, so the module's Configure runs once
                // per connection container.
                var immutableConnectionContainer = container.CreateFreezableChildContainer();
                immutableConnectionContainer.ConfigureWithModule(connectionContainerModule);
                immutableConnectionContainer.Freeze();
                connectionContainer = immutableConnectionContainer.CreateChildContainer(config);
            }

            return connectionContainer;
        }

        protected virtual Task<IContainer> CreateConnectionContainerAsync(Action<IConfigExpression> config)
        {
            // Only the async path replaces a null config with an empty one.
            return taskProcessor.ExecuteAsync(() => CreateConnectionContainer(config ?? (c => { })));
        }

        protected virtual bool TryGetConnectionContainerModule(IContainer container, out IConnectionContainerModule ccm)
        {
            ccm = null;
            IConnectionContainerModule[] containerModules;
            // If the container cannot resolve any modules, no module is used.
            if (!container.TryGetAll(out containerModules))
                return false;

            IConnectionContainerModule[] nonDefaultContainerModules = containerModules
                .Where(x => !(x is IDefaultConnectionContainerModule))
                .ToArray();
            // At most one non-default module and one IDefaultConnectionContainerModule are
            // allowed; registering two of either kind throws AiException.
            if (nonDefaultContainerModules.Length > 1)
                throw new AiException(
                    "More than one non-default IConnectionContainerModule was registered in the container. Only one IDefaultConnectionContainerModule and one additional IConnectionContainerModule may be registered.");

            IConnectionContainerModule[] defaultContainerModules = containerModules
                .Where(x => x is IDefaultConnectionContainerModule)
                .ToArray();
            if (defaultContainerModules.Length > 1)
                throw new AiException(
                    "More than one IDefaultConnectionContainerModule was registered in the container. Only one IDefaultConnectionContainerModule may be registered.");

            // A non-default module takes precedence: with a default module D and a custom module C
            // registered, C is used; with only D, D is used; with neither, false is returned and
            // ccm stays null.
            ccm = nonDefaultContainerModules.FirstOrDefault() ?? defaultContainerModules.FirstOrDefault();
            return ccm != null;
        }
    }
}
