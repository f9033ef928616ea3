/*
 * Names an output region and its class type. The debugger shows only the name, and the
 * parameterless constructor leaves both members unset for later assignment.
 */
using System.Diagnostics;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Results
{
    [DebuggerDisplay("Name = {Name}")]
    public class OutputRegion
    {
        public OutputRegion()
        {
        }

        public OutputRegion(string name, OutputClassType classType)
        {
            Name = name;
            ClassType = classType;
        }

        public string Name { get; set; }

        /// <summary>
        ///     The class type of the parent fso
        /// </summary>
        public OutputClassType ClassType { get; set; }
    }
}
