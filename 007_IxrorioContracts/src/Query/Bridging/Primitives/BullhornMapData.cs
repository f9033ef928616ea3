/*
 * Holds one row of mapping data for a unit data point. It carries the client unit's identifiers
 * and serial numbers, the data point names, coordinates as text, the matched facility and
 * sub-facility, a voltage conversion and a DoNotMap flag. SkipWhenUpdatingMapData marks the
 * descriptive facility fields, every Changed flag and the raw voltage conversion value. The
 * attribute has no members, so only its presence on a property can be tested.
 * ImportVoltageConversionRaw exposes the voltage conversion as a nullable int.
 */
using System;
using Meldemex.Core.Enumeration;
using Ixrorio.Contracts.Domain.Bridging.Primitives;

namespace Ixrorio.Contracts.Query.Bridging.Primitives
{
    public class BullhornMapData
    {
        public string ClientUnitId { get; set; }

        public string ClientUnitName { get; set; }

        public string ClientUnitSerial { get; set; }

        public string SerialNumber { get; set; }

        public long UnitDataPointId { get; set; }

        public string DataPointName { get; set; }

        /// <summary>
        /// Coordinates are kept as text; this type does no numeric parsing.
        /// </summary>
        public string Latitude { get; set; }

        public string Longitude { get; set; }

        public string ParentName { get; set; }

        public string PropertyName { get; set; }

        [SkipWhenUpdatingMapData]
        public string FacilityType { get; set; }

        public Guid? FacilityPipelineId { get; set; }

        [SkipWhenUpdatingMapData]
        public string FacilityIdentifier { get; set; }

        [SkipWhenUpdatingMapData]
        public long? FacilityPipelinePoint { get; set; }

        [SkipWhenUpdatingMapData]
        public string FacilityPipelinePointAlpha { get; set; }

        [SkipWhenUpdatingMapData]
        public string FacilityLocationFormat { get; set; }

        [SkipWhenUpdatingMapData]
        public string RightOfWayCode { get; set; }

        [SkipWhenUpdatingMapData]
        public string PipelineCode { get; set; }

        [SkipWhenUpdatingMapData]
        public string RowAndPipe { get; set; }

        [SkipWhenUpdatingMapData]
        public string MilePost { get; set; }

        public Guid? SubFacilityId { get; set; }

        [SkipWhenUpdatingMapData]
        public string SubFacilityName { get; set; }

        public string SubFacilityType { get; set; }

        public string DisplayUnitLabel { get; set; }

        public string UnitDataPointName { get; set; }

        public ImportVoltageConversion ImportVoltageConversion { get; set; }

        public bool DoNotMap { get; set; }

        /// <summary>
        /// Each Changed flag is separate from its value property; nothing here sets it when the
        /// value is assigned.
        /// </summary>
        [SkipWhenUpdatingMapData]
        public bool UnitDataPointNameChanged { get; set; }
        [SkipWhenUpdatingMapData]
        public bool ClientUnitIdChanged { get; set; }
        [SkipWhenUpdatingMapData]
        public bool ClientUnitNameChanged { get; set; }
        [SkipWhenUpdatingMapData]
        public bool ClientUnitSerialChanged { get; set; }
        [SkipWhenUpdatingMapData]
        public bool DisplayUnitLabelChanged { get; set; }
        [SkipWhenUpdatingMapData]
        public bool DataPointNameChanged { get; set; }
        [SkipWhenUpdatingMapData]
        public bool ImportVoltageConversionChanged { get; set; }
        [SkipWhenUpdatingMapData]
        public bool LatitudeChanged { get; set; }
        [SkipWhenUpdatingMapData]
        public bool LongitudeChanged { get; set; }
        [SkipWhenUpdatingMapData]
        public bool SerialNumberChanged { get; set; }

        [SkipWhenUpdatingMapData]
        public int? ImportVoltageConversionRaw
        {
            // A null conversion reads as null; otherwise the enumeration's integer Value is
            // returned.
            get { return ImportVoltageConversion != null ? (int?)ImportVoltageConversion.Value : null; }
            set
            {
                // Assigning null leaves ImportVoltageConversion unchanged instead of clearing it;
                // any other number is looked up with Enumeration.FromInt32.
                if (value != null)
                {
                    ImportVoltageConversion = Enumeration<ImportVoltageConversion>.FromInt32((int)value);
                }
            }
        }
    }

    /// <summary>
    /// A marker attribute with no members; its only effect is being present on a property.
    /// </summary>
    public class SkipWhenUpdatingMapDataAttribute : Attribute
    {
    }
}
