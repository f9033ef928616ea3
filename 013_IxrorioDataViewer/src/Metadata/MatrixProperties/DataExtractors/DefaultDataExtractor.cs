/*
 * Fallback reading extractor that accepts every prompt. It returns the raw Value, or null when the
 * reading itself is null, and ignores the property key and the frame.
 */
namespace Ixrorio.DataViewer.Metadata.MatrixProperties.DataExtractors
{
    using Meldemex.Core.Helpers;
    using Contracts.Domain.FieldComputer;

    public class DefaultDataExtractor : IFieldComputerReadingDataExtractor, IDefaultStrategy
    {
        public bool CanHandle(FieldComputerPromptData reading)
        {
            return true;
        }

        public string ExtractReading(
           FieldComputerPromptData reading,
           Ixrorio.Core.Primitives.MetaPropertyKey mpk, 
           FieldComputerFrame frame = null)
        {
            if (reading == null)
            {
               return null;
            }
            return reading.Value;
        }
    }
}
