/*
 * Ties a facility code and an output class to an ActiveFso. All three are fixed by the
 * constructor, and two derived types add associated outputs or a module code.
 */
using Ixrorio.Core.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Results
{
    public class FsoItem
    {
        public FsoItem(FacilityCode code, OutputClassType outputClass, ActiveFso activeFso)
        {
            Code = code;
            OutputClass = outputClass;
            ActiveFso = activeFso;
        }

        public FacilityCode Code { get; private set; }
        public OutputClassType OutputClass { get; private set; }
        public ActiveFso ActiveFso { get; private set; }
    }
}
