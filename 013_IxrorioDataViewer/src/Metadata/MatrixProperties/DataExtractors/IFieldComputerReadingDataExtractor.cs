/*
 * Strategy contract for extracting one reading value as a string from prompt data. Callers check
 * CanHandle first; the frame argument is optional and defaults to null.
 */
using Ixrorio.Core.Primitives;
using Meldemex.Core;
using Ixrorio.Contracts.Domain.FieldComputer;

namespace Ixrorio.DataViewer.Metadata.MatrixProperties.DataExtractors
{
    public interface IFieldComputerReadingDataExtractor
    {
        bool CanHandle(FieldComputerPromptData reading);
        string ExtractReading(FieldComputerPromptData reading, MetaPropertyKey mpk, FieldComputerFrame frame = null);
    }
}
