/*
 * Creates one SystemOptionsProvider inside a transaction boundary, where the strategy chooser is
 * resolved. It then registers that same instance in the context as both the provider and the
 * cache, so calling Expire through ISystemOptionsCache clears the cache that GetOption reads.
 */
using Meldemex.Core.Container;
using Meldemex.Core.Data;
using Meldemex.Core.Helpers;
using Ixrorio.Core.Data;
using Ixrorio.Core.DataContext;
using Ixrorio.Core.SystemOptions;

namespace Ixrorio.Metadata.SystemOptions.Framework
{
    public class SystemOptionsProviderDbContextInitializer : ISystemOptionsInitializer
	{
		private readonly IFactory<ITransactionBoundary> _transactionBoundaryFactory;

		public SystemOptionsProviderDbContextInitializer(IFactory<ITransactionBoundary> transactionBoundaryFactory)
		{
			_transactionBoundaryFactory = transactionBoundaryFactory;
		}

		public void Initialize(IObjectContext context)
        {
	        var systemOptionsProvider = _transactionBoundaryFactory.Create().Execute((c, args) =>
	        {
		        var systemOptionOverrideStrategyChooser = c.Get<IStrategyChooser<ISystemOptionOverrideStrategy>>();
		        return new SystemOptionsProvider(_transactionBoundaryFactory, systemOptionOverrideStrategyChooser);
	        });
			context.Set<ISystemOptionsProvider>(() => systemOptionsProvider);
			context.Set<ISystemOptionsCache>(() => systemOptionsProvider);
        }

		public CacheKey CacheKey
		{
			get { return CacheKey.SystemOptions; }
		}
	}
}
