/*
 * Contract exposing a display name and a sequence of ModuleSpecification entries.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaSpecification.Model
{
	public interface IEditModuleDataProvider
	{
		IEnumerable<ModuleSpecification> GetSpecifications { get; }

		string DisplayName { get; }
	}
}
