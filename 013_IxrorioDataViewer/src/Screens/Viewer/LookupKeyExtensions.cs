/*
 * Builds lookup keys from field-computer prompt data or from a metadata property key. Both
 * prompt-data conversions pass table, field and facility code in the same order.
 */
using Ixrorio.Contracts.Domain.FieldComputer;
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Screens.Viewer
{
    public static class LookupKeyExtensions
    {
        public static FieldPromptLookupKey ToFieldPromptLookupKey(this FieldComputerPromptData data)
        {
            return new FieldPromptLookupKey(data.Table, data.Field, data.FacilityCode);
        }

        public static ColumnDescriptorLookupKey ToColumnDescriptorLookupKey(this FieldComputerPromptData data)
        {
            return new ColumnDescriptorLookupKey(data.Table, data.Field, data.FacilityCode);
        }

        /// <summary>
        /// Uses the parent's name as the table and the property name as the field; the facility
        /// code defaults to null.
        /// </summary>
        public static ColumnDescriptorLookupKey GetColumnDescriptorLookupKey(this MetaPropertyKey metaPropertyKey,
                                                                             string facilityCode = null)
        {
            return new ColumnDescriptorLookupKey(metaPropertyKey.ParentKey.ParentName, metaPropertyKey.PropertyName,
                                                 facilityCode);
        }
    }
}
