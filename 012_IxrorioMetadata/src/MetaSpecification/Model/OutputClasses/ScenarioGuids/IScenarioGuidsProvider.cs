/*
 * Looks up scenario-with-guid entries, either the full set or the single entry that matches a
 * description of an output.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.ScenarioGuids
{
    public interface IScenarioGuidsProvider
    {
        IEnumerable<ScenarioWithGuid> GetAllScenarioWithGuids();

        /// <summary>
        /// The match key combines output class type, output medium, facility-specific mode, a
        /// mini-grid parent key and a sequence of facility codes.
        /// </summary>
        ScenarioWithGuid GetMatch(OutputClassType outputClassType, OutputMedium outputMedium,
            FacilitySpecificOutputTypeMode facilitySpecificOutputTypeMode, MetaParentKey miniGridMetaParentKey, IEnumerable<FacilityCode> facilityCodes);
    }
}
