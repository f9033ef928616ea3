/*
 * Registers core services in the container. Configure runs the immutable registrations before the
 * mutable ones; the immutable step maps the status, progress and parallel-task interfaces to
 * implementations and scans the calling assembly for every IMetaContextInitializer, while the
 * mutable step adds the row-state factory and a meta context provider built over the given
 * container.
 */
using Meldemex.Core.Container;
using Ixrorio.Core;
using Ixrorio.Core.Data;
using Ixrorio.Core.DataContext;
using Meldemex.Core.Container.Scanning;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Notifications;
using Meldemex.Core.Threading;

namespace Ixrorio.Core
{
	public class CoreRegistry : IImmutableContainerModule, IMutableContainerModule
	{
		public void Configure(IConfigContainer c)
		{
			ConfigureImmutables(c);
			ConfigureMutables(c);
		}

		public void ConfigureMutables(IConfigContainer container)
		{
			container.Set<IMatrixRowStateValueFactory, MatrixRowStateValueFactory>(true);
			// One meta context cache per client container, over that container.
			container.Set<IMetaContextProvider>(new MetaContextProvider(container));
		}

		public void ConfigureImmutables(IConfigContainer c)
		{
			c.Set<IConfigurableStatusWriter, StatusWriter>();
			c.Set<IConfigurableProgressStatusWriter, ProgressStatusWriter>();
			c.Set<IParallelTaskProcessor, ParallelTaskProcessor>();
			new Scanner().Scan(c, s =>
			{
				s.TheCallingAssembly();
				s.AddAllTypesOf<IMetaContextInitializer>();
				s.WithDefaultConvention();
			});
		}
	}
}
