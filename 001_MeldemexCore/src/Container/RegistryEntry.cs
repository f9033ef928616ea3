/*
 * Pairs an activator with a lifecycle; both are set only by the constructor.
 */
using Meldemex.Core.Container.Activators;

namespace Meldemex.Core.Container
{
	public class RegistryEntry
	{
		public RegistryEntry(IActivator activator, Lifecycle lifecycle)
		{
			Activator = activator;
			Lifecycle = lifecycle;
		}

		public IActivator Activator { get; private set; }
		public Lifecycle Lifecycle { get; private set; }
	}
}
