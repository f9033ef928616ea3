/*
 * Turns data-level text names into DataLevel enum values, and builds MetaParentsItem objects from
 * MetaParentAddition objects by copying eight properties across. The two converters are
 * independent: the addition converter does not call the data-level converter, since DataLevel is
 * assigned straight from the addition. Both reject a null input before doing any work.
 */
using Meldemex.Core;
using Castle.Core;
using System;
using Ixrorio.Metadata.MetaParents.Installed;
namespace Ixrorio.Metadata.MetaParents.Additions
{
    /// <summary>
    /// Parses data-level names by exact text match against a fixed table; any name it does not list
    /// is refused rather than given a default.
    /// </summary>
    public class DataLevelValueConverter : IDataLevelToStringConverter
    {
        public DataLevel Convert(string instance)
        {
            // Rejecting null here gives callers ArgumentNullException; without it a null string
            // would fall through the switch to the default branch and surface as
            // NotSupportedException instead.
            if (instance == null) { throw new ArgumentNullException(nameof(instance)); }
            return ConvertInternal(instance);
        }
        private DataLevel ConvertInternal(string dataLevelText)
        {
            // The switch compares case-sensitively with no trimming, so "Catalog" or " catalog" is
            // not matched; "notForReleaseOne" is the only mixed-case label and must arrive with
            // exactly that casing.
            switch (dataLevelText)
            {
                case "catalog":
                    return DataLevel.catalog;
                case "continuoussurveyfolder":
                    return DataLevel.continuoussurveyfolder;
                case "continuoussurveyreading":
                    return DataLevel.continuoussurveyreading;
                case "storedderivation":
                    return DataLevel.storedderivation;
                case "fac":
                    return DataLevel.fac;
                case "rightofway":
                    return DataLevel.rightofway;
                case "pipeline":
                    return DataLevel.pipeline;
                case "pipelineinfo":
                    return DataLevel.pipelineinfo;
                case "pipelinemaintenance":
                    return DataLevel.pipelinemaintenance;
                case "facilitypipeline":
                    return DataLevel.facilitypipeline;
                case "facility":
                    return DataLevel.facility;
                case "facinfo":
                    return DataLevel.facinfo;
                case "facinsp":
                    return DataLevel.facinsp;
                case "facmaint":
                    return DataLevel.facmaint;
                case "info":
                    return DataLevel.info;
                case "insp":
                    return DataLevel.insp;
                case "maint":
                    return DataLevel.maint;
                case "subinfo":
                    return DataLevel.subinfo;
                case "subinsp":
                    return DataLevel.subinsp;
                case "system":
                    return DataLevel.system;
                case "schedulingtypefacilityleveloverride":
                    return DataLevel.schedulingtypefacilityleveloverride;
                case "idlist":
                    return DataLevel.idlist;
                case "subfacility":
                    return DataLevel.subfacility;
                case "hierarchy":
                    return DataLevel.hierarchy;
                case "notForReleaseOne":
                    return DataLevel.notForReleaseOne;
                case "series":
                    return DataLevel.series;
                case "stationarydatalogger":
                    return DataLevel.stationarydatalogger;
                case "stationarydataloggermeasurement":
                    return DataLevel.stationarydataloggermeasurement;
                case "stationarydataloggerwaveform":
                    return DataLevel.stationarydataloggerwaveform;
                case "stationarydataloggerwaveformmeasurement":
                    return DataLevel.stationarydataloggerwaveformmeasurement;
                // Any text without a case, including a name that exists in DataLevel but is
                // missing here, throws with the text and the enum's full name, so a new enum
                // member also needs a case added.
                default:
                    throw new NotSupportedException($"{dataLevelText} is not convertible to {typeof(DataLevel).FullName} (yet).");
            }
        }
    }
    /// <summary>
    /// Builds one new MetaParentsItem per call from an addition; properties of MetaParentsItem not
    /// assigned in Map keep their defaults.
    /// </summary>
    public class MetadataParentAdditionToMetaParentItemConverter : IMetadataParentAdditionToMetaParentItemConverter
    {
        public MetaParentsItem Convert(MetaParentAddition instance)
        {
            // Null is refused up front so Map can read the addition's properties without a null
            // check.
            if (instance == null) { throw new ArgumentNullException(nameof(instance)); }
            return Map(instance);
        }
        /// <summary>
        /// Each copied value is assigned as is, with no validation, so an empty or missing Name or
        /// Caption passes through unchanged.
        /// </summary>
        private MetaParentsItem Map(MetaParentAddition item) => new MetaParentsItem
        {
            Parent = item.Parent,
            Name = item.Name,
            FacilityType = item.FacilityType,
            Caption = item.Caption,
            ThreeLetterAlias = item.ThreeLetterAlias,
            DataLevel = item.DataLevel,
            UserCanAddProperties = item.UserCanAddProperties,
            AllowChangeLog = item.AllowChangeLog
        };
    }
}
