using Ixrorio.Contracts.Metadata.MetaModules;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives
{
    /// <summary>
    /// A module as offered in a list, with the facilities that belong to it.
    /// </summary>
    public class ModuleListItem
    {
        public ModuleCode ModuleCode { get; set; }
        public string Acronym { get; set; }
        public string Name { get; set; }
        public string Color { get; set; }
        public bool IsUserDefined { get; set; }
        public bool IsVirtual { get; set; }
        public FacilityListItem[] FacilityCodes { get; set; }
        public int Order { get; set; }
    }
}
