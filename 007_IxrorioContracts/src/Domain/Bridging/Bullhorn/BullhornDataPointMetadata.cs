/*
 * Describes one Bullhorn data point row as a value object, so two rows are equal and hash alike
 * when every property matches. The two properties tagged with the marker attribute below are the
 * ones flagged as required for a mapping import.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace Ixrorio.Contracts.Domain.Bridging.Bullhorn
{
    public class BullhornDataPointMetadata : ValueObject<BullhornDataPointMetadata>
    {
        [RequiredForBullhornMappingImport] // UnitDataPointID must always be provided
        public long UnitDataPointId { get; set; }

        [RequiredForBullhornMappingImport] // SerialNumber must always be provided
        public string SerialNumber { get; set; }

        public string ClientUnitId { get; set; }

        public string ClientUnitName { get; set; }

        public string ClientUnitSerial { get; set; }

        public string DataPointName { get; set; }

        public string Latitude { get; set; }

        public string Longitude { get; set; }

        public string ParentName { get; set; }

        public string PropertyName { get; set; }

        public Guid? FacilityPipelineId { get; set; }

        public Guid? SubFacilityId { get; set; }

        public string UnitDataPointName { get; set; }

        public string DisplayUnitLabel { get; set; }
    }

    /// <summary>
    /// It has no members, so its only effect is its presence on a property, found by code that
    /// looks for it through reflection.
    /// </summary>
    public class RequiredForBullhornMappingImportAttribute : Attribute
    {
    }
}
