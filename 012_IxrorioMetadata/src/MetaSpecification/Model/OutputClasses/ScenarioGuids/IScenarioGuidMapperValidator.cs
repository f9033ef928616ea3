/*
 * Checks a set of output classes; it returns nothing, so problems cannot come back as a value.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.ScenarioGuids
{
    public interface IScenarioGuidMapperValidator
    {
        void Validate(IEnumerable<IOutputClass> outputClasses);
    }
}
