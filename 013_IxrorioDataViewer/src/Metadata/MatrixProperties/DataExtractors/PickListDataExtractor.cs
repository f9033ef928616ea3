/*
 * Normalises pick-list readings. It handles a prompt that names a pick list or whose data type
 * starts with "P", but only rewrites values whose data type starts with "P". For multi-select
 * types it evens out the separators, and for "O" types it replaces µ with •. Null values and all
 * other readings pass through unchanged.
 */
namespace Ixrorio.DataViewer.Metadata.MatrixProperties.DataExtractors
{
    using Meldemex.Core.Extensions;
    using Contracts.Domain.FieldComputer;
    using Ixrorio.Core;

    public class PickListDataExtractor : IFieldComputerReadingDataExtractor
    {
        public bool CanHandle(FieldComputerPromptData reading)
        {
            return !string.IsNullOrEmpty(reading.PickListName)
                   || (!string.IsNullOrEmpty(reading.DataType) && reading.DataType.StartsWith("P"));
        }

        public string ExtractReading(
            FieldComputerPromptData reading,
            Ixrorio.Core.Primitives.MetaPropertyKey mpk, 
            FieldComputerFrame frame = null)
        {
            var trimmedValue = reading.Value;
            
            if ((!string.IsNullOrEmpty(trimmedValue)) && (!string.IsNullOrEmpty(reading.DataType)) && (reading.DataType.StartsWith("P")))
            {
                var doubleSpecialChar = "{0}{0}".FormatWith(Constants.PICKLIST_MULTI_SEPARATOR);
                var specialChar = "{0}".FormatWith(Constants.PICKLIST_MULTI_SEPARATOR);

                if (reading.DataType.Contains("M")) //Multi Select string
                {
                    // Collapsing doubled separators first and then doubling every separator leaves
                    // exactly two between entries, whatever the input had.
                    trimmedValue = trimmedValue
                        .Replace(doubleSpecialChar, specialChar)
                        .Replace(specialChar, doubleSpecialChar);

                    // Wrapping in doubled separators and then dropping the first and last
                    // characters leaves one separator at each end. With S as the separator, aSb
                    // becomes aSSb, then SSaSSbSS, then SaSSbS.
                    trimmedValue = "{0}{1}{2}".FormatWith(
                        trimmedValue.StartsWith(doubleSpecialChar) ? string.Empty : doubleSpecialChar,
                        trimmedValue,
                        trimmedValue.EndsWith(doubleSpecialChar) ? string.Empty : doubleSpecialChar);
                    trimmedValue = trimmedValue.Substring(1, trimmedValue.Length - 2);
                }

                if (reading.DataType.Contains("O"))    //With Other Key
                {
                    trimmedValue = trimmedValue.Replace('µ', '•');
                }
            }
            return trimmedValue;
        }
    }
}
