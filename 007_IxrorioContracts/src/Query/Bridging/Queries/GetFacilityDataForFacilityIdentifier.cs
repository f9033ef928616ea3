/*
 * Requests facility data for a batch of facility identifier strings.
 */
namespace Ixrorio.Contracts.Query.Bridging.Queries
{
    public class GetFacilityDataForFacilityIdentifier
    {
        public string[] FacilityIdentifiers { get; set; }
    }
}
