/*
 * Extends the base provider with a lookup of one instance by Guid and a GetFor overload that takes
 * an output Guid instead of the output.
 */
using System;
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FsoiProviders
{
	public interface IFacilitySpecificOutputInstancesProvider : IFacilitySpecificOutputInstancesProviderBase
	{
		IFacilitySpecificOutputInstance GetFsoi(Guid fsoiId);
		IEnumerable<IFacilitySpecificOutputInstance> GetFor(Guid fso);
	}
}
