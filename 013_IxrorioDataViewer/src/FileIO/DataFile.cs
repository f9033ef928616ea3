using Ixrorio.Contracts.Domain.FieldComputer;

namespace Ixrorio.DataViewer.FileIO
{
    /// <summary>
    ///   Represents a parsed .dat file.
    /// </summary>
    public class DataFile
    {
        /// <summary>
        ///   Gets or sets the frames read from the .dat file.
        /// </summary>
        public FieldComputerFrame[] Frames { get; set; }
    }
}
