/*
 * Outgoing survey export holding the file name, the dat, history and pick-list contents as
 * strings, and a selected facility count.
 */
namespace Ixrorio.Contracts.Domain.AICloud.APIContract.Outgoing
{
    public class FieldComputerSurveyExport
    {
        public string FileName { get; set; }
        public string DatFileContents { get; set; }
        public string HistoryFileContents { get; set; }
        public string PickListFileContents { get; set; }
        public int SelectedFacilityCount { get; set; }
    }
}
