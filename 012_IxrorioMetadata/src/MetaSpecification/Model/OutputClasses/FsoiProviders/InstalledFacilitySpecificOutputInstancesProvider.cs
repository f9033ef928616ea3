/*
 * Source that contributes no installed instances: lookup by output gives an empty array and lookup
 * by instance id gives null.
 */
using System;
using System.Collections.Generic;
using Meldemex.Core.Container.Scanning;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FsoiProviders
{
    public class InstalledFacilitySpecificOutputInstancesProvider : IInstalledFacilitySpecificOutputInstancesProvider
    {
        public IEnumerable<IFacilitySpecificOutputInstance> GetFor(IFacilitySpecificOutput fso)
        {
            return new IFacilitySpecificOutputInstance[0];
        }

        public IFacilitySpecificOutputInstance GetFor(Guid fsoiId)
        {
            return null;
        }
    }
}
