/*
 * Describes one report entry by name, acronym, ActiveFso, output type, theme settings and an email
 * flag. Items holds child entries of the same type, so entries can nest.
 */
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Results
{
    public class ReportItem
    {
        public string Name { get; set; }
        public string Acronym { get; set; }
        public ActiveFso ActiveFso { get; set; }
        public FacilitySpecificOutputTypeMode FacilitySpecificOutputType { get; set; }
        public ThemeOutput ThemeOutputs { get; set; }
        public ThemeAccessLevel ThemeAccessLevel { get; set; }
        public bool IsEmail { get; set; }
        public ReportItem[] Items { get; set; }
        
    }
}
