/*
 * Plain data record for one facility type: id, names, module and facility code as strings, and an
 * integer Order. Its flags cover routing, scheduling, range data, sending to the field computer,
 * installation and continuity.
 */
using System;

namespace Ixrorio.Contracts.Query.PropertySources.Results
{
    public class FacilityTypeData
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string FacilityCode { get; set; }
        public string Module { get; set; }
        public string LongName { get; set; }
        public string ShortName { get; set; }
        public bool IsRoutable { get; set; }
        public bool IsSchedulable { get; set; }
        public bool IsRangeData { get; set; }
        public bool IsSendableToFieldComputer { get; set; }
        public int Order { get; set; }
        public bool IsInstalled { get; set; }
        public bool IsContinous { get; set; }
    }
}
