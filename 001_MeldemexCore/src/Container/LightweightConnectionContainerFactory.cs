/*
 * Creates a per-connection child of the shared container. When TryGetConnectionContainerModule
 * yields a module, an intermediate freezable child is trimmed, given that module and frozen, and
 * the caller's config then goes into a further child of it.
 */
using Meldemex.Core.Threading;

namespace Meldemex.Core.Container
{
	public class LightweightConnectionContainerFactory : ConnectionContainerFactory, ILightweightConnectionContainerFactory
	{
		public LightweightConnectionContainerFactory(IContainer container, ITaskProcessor taskProcessor) : base(container, taskProcessor)
		{
		}

		protected override IContainer CreateConnectionContainer(System.Action<IConfigExpression> config)
		{
			IContainer result;
			IConnectionContainerModule module;
			if (!TryGetConnectionContainerModule(container, out module))
			{
				result = container.CreateChildContainer(config);
			}
			else
			{
				var child = container.CreateFreezableChildContainer();
				// The predicate is true for every module that is not an
				// ILightweightContainerModule.
				child.RemoveMutableModules(x => !(x is ILightweightContainerModule));
				child.ConfigureWithModule(module);
				child.Freeze();
				result = child.CreateChildContainer(config);
			}

			return result;
		}
	}
}
