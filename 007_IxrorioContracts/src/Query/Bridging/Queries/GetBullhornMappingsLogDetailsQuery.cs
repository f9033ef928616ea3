/*
 * Selects mapping log details by a log date-time passed as a string.
 */
namespace Ixrorio.Contracts.Query.Bridging.Queries
{
    public class GetBullhornMappingsLogDetailsQuery
    {
        public string LogDateTime { get; set; }
    }
}
