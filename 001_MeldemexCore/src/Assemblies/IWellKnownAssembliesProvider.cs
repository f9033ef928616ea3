/*
 * Contract for supplying the set of assemblies that type lookups by name search through.
 */
using System.Collections.Generic;
using System.Reflection;

namespace Meldemex.Core.Assemblies
{
	public interface IWellKnownAssembliesProvider
	{
		IEnumerable<Assembly> GetAssemblies();
	}
}
