/*
 * Names a facility type region and its facility code; the parameterless constructor leaves both
 * unset, and the debugger shows the name and the code.
 */
using System.Diagnostics;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Results
{
    [DebuggerDisplay("Name = {Name}, Code = {Code}")]
    public class FacilityTypeRegion
    {
        public FacilityTypeRegion()
        {
        }

        public FacilityTypeRegion(string name, FacilityCode code)
        {
            Name = name;
            Code = code;
        }

        public string Name { get; set; }
        public FacilityCode Code { get; set; }
    }
}
