/*
 * Describes a field's data type, size and decimals, whether it is user-defined or calculated, and
 * two preformatted strings.
 */
using Ixrorio.Contracts.Domain.PropertySources.Primitives;

namespace Ixrorio.Contracts.Query.PropertySources
{
    public class FormattedFieldDefinition
    {
        public bool IsUDF { get; set; }
        public bool IsCalculated { get; set; }
        public string FormatedDataTypeDefinition { get; set; }
        public string TextualFormatForFieldDefinition { get; set; }
        public int Size { get; set; }
        public int Decimals { get; set; }
        public PropertyDataType? DataType { get; set; }

        /// <summary>
        /// Returns the textual format string, which is null until it is set.
        /// </summary>
        public override string ToString()
        {
            return TextualFormatForFieldDefinition;
        }
    }
}
