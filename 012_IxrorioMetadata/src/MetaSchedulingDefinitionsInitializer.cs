/*
 * Builds the schedule definition provider inside a transaction boundary and stores it in the
 * object context under the scheduling definitions cache key. The provider is created from the
 * boundary's scope and initialized before the boundary returns, so the context only receives an
 * already initialized instance.
 */
using Meldemex.Core.Container;
using Meldemex.Core.Data;
using Ixrorio.Core.Data;
using Ixrorio.Core.DataContext;
using Ixrorio.Metadata.MetaScheduling;

namespace Ixrorio.Metadata
{
	public class MetaSchedulingDefinitionsInitializer : IMetaSchedulingDefinitionsInitializer
	{
		private readonly IFactory<ITransactionBoundary> _transactionBoundaryFactory;

		public MetaSchedulingDefinitionsInitializer(IFactory<ITransactionBoundary> transactionBoundaryFactory)
		{
			_transactionBoundaryFactory = transactionBoundaryFactory;
		}

		public CacheKey CacheKey => CacheKey.MetaSchedulingDefinitions;

		public void Initialize(IObjectContext context)
		{
			var itemsToCache = _transactionBoundaryFactory.Create().Execute((c, args) =>
			{
				var scheduleDefinitionProviderFactory = c.Get<INewObjectFactory<ScheduleDefinitionProvider>>();
				var itemInitializer = new ItemsInitializer
				{
					ScheduleDefinitionProvider = scheduleDefinitionProviderFactory.Create()
				};

				itemInitializer.ScheduleDefinitionProvider.Initialize();

				return itemInitializer;
			});

			context.Set<IScheduleDefinitionProvider>(itemsToCache.ScheduleDefinitionProvider);
		}

		/// <summary>
		/// Carries the provider out of the transaction callback as the callback's single return
		/// value.
		/// </summary>
		private class ItemsInitializer
		{
			public ScheduleDefinitionProvider ScheduleDefinitionProvider { get; set; }
		}
	}
}
