/*
 * Turns logic-field readings into "True", "False" or null.
 */
namespace Ixrorio.DataViewer.Metadata.MatrixProperties.DataExtractors
{
    using Contracts.Domain.FieldComputer;

    public class LogicDataExtractor : IFieldComputerReadingDataExtractor
    {
        public bool CanHandle(FieldComputerPromptData reading)
        {
            return reading.IsLogicField();
        }

        public string ExtractReading(
            FieldComputerPromptData reading,
           Ixrorio.Core.Primitives.MetaPropertyKey mpk, 
           FieldComputerFrame frame = null)
        {
            if (string.IsNullOrEmpty(reading.Value))
            {
                return null;
            }

            var value = reading.Value.ToUpper();
            // The test is a substring match on the upper-cased value, so "T", "Y", "1" and "TRUE"
            // all give True. The true list is checked before the false list.
            if ("TRUE.T.Y1".Contains(value))
            {
                return true.ToString();
            }
            if ("FALSE.F.N0".Contains(value))
            {
                return false.ToString();
            }

            // A value found in neither list, such as "MAYBE", gives null, just like an empty
            // reading.
            return null;
        }
    }
}
