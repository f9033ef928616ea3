using System;
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FsoiProviders
{
    public interface IInstalledFacilitySpecificOutputInstancesProvider
    {
        IEnumerable<IFacilitySpecificOutputInstance> GetFor(IFacilitySpecificOutput fso);
        IFacilitySpecificOutputInstance GetFor(Guid fsoiId);
    }
}
