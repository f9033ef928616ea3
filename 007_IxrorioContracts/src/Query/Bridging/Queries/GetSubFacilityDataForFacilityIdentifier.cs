/*
 * Requests sub-facility data for a batch of facility identifier strings.
 */
namespace Ixrorio.Contracts.Query.Bridging.Queries
{
    public class GetSubFacilityDataForFacilityIdentifier
    {
        public string[] FacilityIdentifiers { get; set; }
    }
}
