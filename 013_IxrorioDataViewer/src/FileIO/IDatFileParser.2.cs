/*
 * Contract that parses a data file by path and turns a single line into field computer prompt
 * data.
 */
using Ixrorio.Contracts.Domain.FieldComputer;

namespace Ixrorio.DataViewer.FileIO
{
    public interface IDatFileParser
    {
        DataFile ParseData(string fileToParse);
        FieldComputerPromptData AsFieldComputerPromptData(string line);
    }
}
