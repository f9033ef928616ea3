/*
 * Reports how many records the base record check counted; the count is fixed at construction.
 */
namespace Ixrorio.Contracts.Query.Facilities.Results
{
    public class FacilityInformationBaseRecordCheckingResult
    {
        public int NumberOfRecords { get; private set; }

        public FacilityInformationBaseRecordCheckingResult(int numberOfRecords)
        {
            NumberOfRecords = numberOfRecords;
        }
    }
}
