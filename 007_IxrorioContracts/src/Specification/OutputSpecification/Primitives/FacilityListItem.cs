/*
 * Holds a facility's code and three name variants for a list, with no behavior.
 */
namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives
{
    public class FacilityListItem
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string LongName { get; set; }
        public string ShortName { get; set; }
    }
}
