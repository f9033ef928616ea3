/*
 * Command carrying the Bullhorn request criteria to be recorded as history.
 */
namespace Ixrorio.Contracts.Domain.Bridging.Bullhorn
{
    public class RecordBullhornRequestCriteriaHistoryCommand
    {
        public BullhornRequestCriteria Criteria { get; set; }
    }
}
