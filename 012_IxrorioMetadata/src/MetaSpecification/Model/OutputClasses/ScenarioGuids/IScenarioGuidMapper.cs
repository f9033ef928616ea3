/*
 * Applies scenario guids to the given output classes; with a void return, any result is a side
 * effect.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.ScenarioGuids
{
    public interface IScenarioGuidMapper
    {
        void ApplyGuidsTo(IEnumerable<IOutputClass> outputClasses);
    }
}
