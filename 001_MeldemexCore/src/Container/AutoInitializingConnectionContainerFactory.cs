/*
 * Extends connection-container creation so that, once the base factory has built a container, any
 * IMutableContainerModuleInitializer instances it resolves are run before the container is
 * returned.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Meldemex.Core.Threading;

namespace Meldemex.Core.Container
{
    public class AutoInitializingConnectionContainerFactory : ConnectionContainerFactory, IAutoInitializingConnectionContainerFactory
    {
        public AutoInitializingConnectionContainerFactory(
            IContainer container,
            ITaskProcessor taskProcessor)
            : base(container, taskProcessor)
        {
        }

        protected override IContainer CreateConnectionContainer(Action<IConfigExpression> config)
        {
            // Because the base async path also calls this virtual method, containers created
            // asynchronously are initialised too.
            var connectionContainer = base.CreateConnectionContainer(config);
            InitializeConnectionContainer(connectionContainer);
            return connectionContainer;
        }

        protected virtual void InitializeConnectionContainer(IContainer connectionContainer)
        {
            IMutableContainerModuleInitializer[] mutableInitializers;
            if (!connectionContainer.TryGetAll(out mutableInitializers))
                return;
            if (mutableInitializers.Length == 0)
                return;

            // One initializer runs synchronously on the calling thread, and two or more start
            // their async variants together and block on taskProcessor until every task completes;
            // when there are none, nothing runs.
            if (mutableInitializers.Length == 1)
            {
                mutableInitializers[0].InitializeMutables();
                return;
            }

            var mutableTasks = mutableInitializers
                .Select(i => i.InitializeMutablesAsync())
                .ToArray();
            taskProcessor.WaitAll(mutableTasks);
        }
    }
}
