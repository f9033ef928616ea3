/*
 * Groups report items under a module code, a name and acronym, and a facility-specific output type
 * mode.
 */
using Ixrorio.Contracts.Metadata.MetaModules;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Results
{
    public class ReportGroupItem
    {
        public ModuleCode ModuleCode { get; set; }
        public string Name { get; set; }
        public string Acronym { get; set; }
        public ReportItem[] ReportItems { get; set; }
        public FacilitySpecificOutputTypeMode FacilitySpecificOutputType { get; set; }
    }
}
