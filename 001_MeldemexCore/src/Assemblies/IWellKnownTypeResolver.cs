/*
 * Contract for finding a type by its short name, and for checking that a name matches exactly one
 * type.
 */
using System;

namespace Meldemex.Core.Assemblies
{
	public interface IWellKnownTypeResolver
	{
		Type GetTypeByName(string name);
		bool MatchesSingleTypeByName(string name);
	}
}
