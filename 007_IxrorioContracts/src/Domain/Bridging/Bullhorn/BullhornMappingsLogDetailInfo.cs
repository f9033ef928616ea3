/*
 * Holds one detail line of a Bullhorn mapping log: the data point fields of a metadata row plus
 * pipeline and facility location fields. The voltage conversion is held as an Enumeration object,
 * and a nullable int property reads and writes that same object.
 */
using System;
using Meldemex.Core.Enumeration;
using Ixrorio.Contracts.Domain.Bridging.Primitives;

namespace Ixrorio.Contracts.Domain.Bridging.Bullhorn
{
    public class BullhornMappingsLogDetailInfo
    {
        public string ClientUnitId { get; set; }

        public string ClientUnitName { get; set; }

        public string ClientUnitSerial { get; set; }

        public string SerialNumber { get; set; }

        public long UnitDataPointId { get; set; }

        public string DataPointName { get; set; }

        public string Latitude { get; set; }

        public string Longitude { get; set; }

        public string ParentName { get; set; }

        public string PropertyName { get; set; }

        public Guid? FacilityPipelineId { get; set; }

        public string DisplayUnitLabel { get; set; }

        public string UnitDataPointName { get; set; }

        public string RightOfWayCode { get; set; }

        public string PipelineCode { get; set; }

        public string RowAndPipe { get; set; }

        public string Milepost { get; set; }

        public string FacilityIdentifier { get; set; }

        public long Facility_PipelinePoint { get; set; }

        public string Facility_PipelinePointAlpha { get; set; }

        public string FacilityLocationFormat { get; set; }

        public ImportVoltageConversion ImportVoltageConversion { get; set; }

        /// <summary>
        /// The getter returns the enumeration's Value, or null when none is set. Setting an int
        /// such as 2 replaces ImportVoltageConversion with what FromInt32(2) returns.
        /// </summary>
        public int? ImportVoltageConversionRaw
        {
            get { return ImportVoltageConversion != null ? ImportVoltageConversion.Value : (int?) null; }
            set
            {
                // Assigning null leaves the current ImportVoltageConversion in place rather than
                // clearing it.
                if (value != null)
                    ImportVoltageConversion = Enumeration<ImportVoltageConversion>.FromInt32(value.Value);
            }
        }
    }
}
