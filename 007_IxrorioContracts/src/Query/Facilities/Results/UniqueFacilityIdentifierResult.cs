/*
 * Reports whether a facility identifier is unique.
 */
namespace Ixrorio.Contracts.Query.Facilities.Results
{
    public class UniqueFacilityIdentifierResult
    {
        public bool IsUnique { get; set; }
    }
}
