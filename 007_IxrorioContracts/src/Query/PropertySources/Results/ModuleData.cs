/*
 * Plain data record for a module: id, code, name, color, integer Order and installed flag.
 */
using System;

namespace Ixrorio.Contracts.Query.PropertySources.Results
{
    public class ModuleData
    {
        public Guid Id { get; set;}
        public string ModuleCode { get; set; }
        public string Name { get; set; }
        public string Color { get; set; }
        public int Order { get; set; }
        public bool IsInstalled { get; set; }
    }
}
