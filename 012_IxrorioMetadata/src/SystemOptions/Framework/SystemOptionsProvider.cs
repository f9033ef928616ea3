/*
 * Caches the loaded option arrays per user profile and returns single options by class name. On a
 * cache miss, it resolves a loader inside a new transaction boundary and stores the array that the
 * loader returns. Each found option is passed through the override strategy whose CanHandle
 * accepts it. Expire swaps in an empty dictionary, so the next lookup for each profile reloads.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Data;
using Meldemex.Core.Helpers;
using Ixrorio.Core;
using Ixrorio.Core.Primitives;
using Ixrorio.Core.SystemOptions;

namespace Ixrorio.Metadata.SystemOptions.Framework
{
	[ExcludeFromScan]
	public class SystemOptionsProvider : ISystemOptionsProvider, ISystemOptionsCache
	{
		private ConcurrentDictionary<OptionalGuidKey, ISystemOption[]> _systemOptionsByUser = new ConcurrentDictionary<OptionalGuidKey, ISystemOption[]>();

		private readonly IFactory<ITransactionBoundary> _transactionBoundaryFactory;
		private readonly IStrategyChooser<ISystemOptionOverrideStrategy> _systemOptionOverrideStrategyChooser;

		public SystemOptionsProvider(IFactory<ITransactionBoundary> transactionBoundaryFactory, IStrategyChooser<ISystemOptionOverrideStrategy> systemOptionOverrideStrategyChooser)
		{
			_transactionBoundaryFactory = transactionBoundaryFactory;
			_systemOptionOverrideStrategyChooser = systemOptionOverrideStrategyChooser;
		}

		public ISystemOption GetOption(string optionTypeName, Guid? nullableUserProfileId)
		{
			// A missing profile id becomes Guid.Empty, so all calls without a profile share one
			// cache entry.
			var userProfileId = nullableUserProfileId.GetValueOrDefault();

			var userProfileKey = new OptionalGuidKey(userProfileId);
			// The dictionary is captured once, so the write and the read below use the same
			// instance even if Expire replaces the field in between.
			var systemOptionsByUser = _systemOptionsByUser;

			// The check and the load are not atomic. Two threads that miss at the same time both
			// load, and the indexer keeps the last array stored.
			if (!systemOptionsByUser.ContainsKey(userProfileKey))
			{
				_transactionBoundaryFactory.Create()
				                           .Execute(
				                           	(c, a) =>
				                           		{
				                           			var loader = c.Get<ISystemOptionsLoader>();
				                           			systemOptionsByUser[userProfileKey] = loader.LoadSystemOptions(userProfileKey.Id).ToArray();
				                           			return false;
				                           		});
			}

			// Matches on the simple class name, such as "Level1". SingleOrDefault throws if two
			// loaded options share that name.
			var option =
				systemOptionsByUser[userProfileKey].SingleOrDefault(x => x.GetType().Name == optionTypeName);

			if (option == null)
				throw new IxrorioException("Could not find option '{0}'.", optionTypeName);

			// The caller receives whatever the chosen strategy's Override returns, not necessarily
			// the cached instance.
			return _systemOptionOverrideStrategyChooser.Choose(x => x.CanHandle(option)).Override(option);
		}

		public void Expire()
		{
			_systemOptionsByUser = new ConcurrentDictionary<OptionalGuidKey, ISystemOption[]>();
		}
	}
}
