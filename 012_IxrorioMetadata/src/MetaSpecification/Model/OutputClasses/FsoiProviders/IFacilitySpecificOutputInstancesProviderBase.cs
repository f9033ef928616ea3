/*
 * Shared contract: given an IFacilitySpecificOutput, return its IFacilitySpecificOutputInstance
 * entries.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FsoiProviders
{
	public interface IFacilitySpecificOutputInstancesProviderBase
	{
		IEnumerable<IFacilitySpecificOutputInstance> GetFor(IFacilitySpecificOutput fso);
	}
}
