/*
 * Extends the base instance provider with a lookup of one instance by Guid and a sequence of Guids
 * for email instances.
 */
using System;
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FsoiProviders
{
	public interface IAdditionsFacilitySpecificOutputInstancesProvider : IFacilitySpecificOutputInstancesProviderBase
	{
		IFacilitySpecificOutputInstance GetForFsoiId(Guid fsoiId);
        IEnumerable<Guid> GetEmailFsois();
    }
    
}
