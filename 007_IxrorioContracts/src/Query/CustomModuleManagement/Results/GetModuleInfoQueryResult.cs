/*
 * Result that holds module data. The constructor copies the sequence into a new array with
 * ToArray, so a null argument throws ArgumentNullException.
 */
using Ixrorio.Contracts.Query.PropertySources.Results;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Contracts.Query.CustomModuleManagement.Results
{
    public class GetModuleInfoQueryResult
    {
        public GetModuleInfoQueryResult(IEnumerable<ModuleData> modules)
        {
            Modules = modules.ToArray();
        }

        public ModuleData[] Modules { get; private set; }
    }
}
