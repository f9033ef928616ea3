/*
 * Groups the parts of a data viewer file: a Sha1Hash string, header content, pick lists keyed by
 * string, sort strings and field computer frames.
 */
using Ixrorio.Contracts.Domain;
using Ixrorio.Contracts.Domain.FieldComputer;

namespace Ixrorio.Contracts.DataViewer
{
    public class DataViewerFile
    {
        public string Sha1Hash { get; set; }
        public HeaderFileContent Header { get; set; }
        public PickListCollection PickListCollection { get; set; }
        public string[] Sorts { get; set; }
        public FieldComputerFrame[] Frames { get; set; }
    }
}
