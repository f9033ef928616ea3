/*
 * Returns the assembly sequence it was given at construction, unchanged, on every call; the
 * ExcludeFromScan attribute makes Scanner skip it during convention scanning.
 */
using System.Collections.Generic;
using System.Reflection;
using Meldemex.Core.Container.Scanning;

namespace Meldemex.Core.Assemblies
{
	[ExcludeFromScan]
	public class WellKnownAssembliesProvider : IWellKnownAssembliesProvider
	{
		private readonly IEnumerable<Assembly> _assemblies;

		public WellKnownAssembliesProvider(IEnumerable<Assembly> assemblies)
		{
			_assemblies = assemblies;
		}

		public IEnumerable<Assembly> GetAssemblies()
		{
			return _assemblies;
		}
	}
}
