using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FsoiProviders
{
    public interface ICodeFacilitySpecificOutputInstancesProvider
    {
        IEnumerable<IFacilitySpecificOutputInstance> GetFor(IFacilitySpecificOutput fso);
    }
}
