/*
 * Extends FsoItem with a module code. The constructor passes code, output class and ActiveFso to
 * the base constructor, and all four values are fixed from then on.
 */
using Ixrorio.Core.Primitives;
using Ixrorio.Contracts.Metadata.MetaModules;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Results
{
    public class FsoItemWithModuleCode : FsoItem
    {
        public FsoItemWithModuleCode(FacilityCode code, OutputClassType outputClass, ActiveFso activeFso,
            ModuleCode moduleCode)
            : base(code, outputClass, activeFso)
        {
            ModuleCode = moduleCode;
        }

        public ModuleCode ModuleCode { get; private set; }
    }
}
