/*
 * Returns the instances already carried by the given output object; it does no lookup or caching
 * of its own.
 */
using System.Collections.Generic;
using Meldemex.Core.Container.Scanning;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FsoiProviders
{
    [ExcludeFromScan]
    public class CodeFacilitySpecificOutputInstancesProvider : ICodeFacilitySpecificOutputInstancesProvider
    {
        public IEnumerable<IFacilitySpecificOutputInstance> GetFor(IFacilitySpecificOutput fso)
        {
            return fso.FacilitySpecificOutputInstances;
        }
    }
}
