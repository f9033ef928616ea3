/*
 * Resolves types by their short Type.Name, without namespace, across all types of the provided
 * assemblies. The name lookup is built lazily on the first query, so GetTypes runs once and later
 * calls reuse the result.
 */
using System;
using System.Linq;
using Meldemex.Core.Container.Scanning;

namespace Meldemex.Core.Assemblies
{
	[ExcludeFromScan]
	public class WellKnownTypeResolver : IWellKnownTypeResolver
	{
		private readonly Lazy<ILookup<string, Type>> _lookup;

		public WellKnownTypeResolver(IWellKnownAssembliesProvider wellKnownAssembliesProvider)
		{
			// Types that share a name in different namespaces fall into one group, so
			// GetTypeByName throws for such a name.
			_lookup = new Lazy<ILookup<string, Type>>(() =>
				wellKnownAssembliesProvider.GetAssemblies()
					.SelectMany(x => x.GetTypes())
					.ToLookup(x => x.Name, x => x)
			);
		}
		
		public Type GetTypeByName(string name)
		{
			var matches = GetMatches(name);
			if (matches.Length == 0)
			{
				throw new AiException("Could not find type with name '{0}'.", name);
			}

			if (matches.Length > 1)
			{
				throw new AiException("Find more than one type with name '{0}'.", name);
			}

			return matches.Single();
		}

		public bool MatchesSingleTypeByName(string name)
		{
			var matches = GetMatches(name);
			return matches.Count() == 1;
		}

		private Type[] GetMatches(string name)
		{
			// The lookup's indexer returns an empty sequence for an unknown name rather than
			// throwing.
			return _lookup.Value[name].ToArray();
		}
	}
}
