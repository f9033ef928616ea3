using Ixrorio.Contracts.Domain.FieldComputer;

namespace Ixrorio.DataViewer.FileIO
{
    /// <summary>
    ///   Parses the provided dat file.
    /// </summary>
    public interface IDatFileParser
    {
        /// <summary>
        ///   Parses the provided file information on whether the file is a pre-parsed pre-viewed file.
        /// </summary>
        /// <param name="fileToParse">The input file to parse.</param>
        /// <returns>
        ///   The parsed dat file and its contents.
        /// </returns>
        DataFile ParseData(string fileToParse);

        /// <summary>
        /// Serializes the provided information when passed a dat file string line in.
        /// </summary>
        /// <param name="line">The line in the dat file.</param>
        /// <returns>The parsed file into a FieldComputerPromptData object.</returns>
        FieldComputerPromptData AsFieldComputerPromptData(string line);
    }
}
