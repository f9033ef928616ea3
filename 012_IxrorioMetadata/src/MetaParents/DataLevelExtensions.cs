/*
 * Extension methods that classify DataLevel values and walk the tree those values form. GetParent
 * is the one place where parent links are defined. GetImmediateChildren inverts it by scanning
 * every enum member. The bridge-import helpers follow it upward, with hierarchy redirected to
 * rightofway. The other switches map a level to its one-to-one partner, its default property
 * template context or its user-defined-derivation output class, and most of them throw for levels
 * they do not list.
 */
namespace Ixrorio.Metadata.MetaParents
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Meldemex.Core;
    using Ixrorio.Core.Primitives;
    using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

    public static class DataLevelExtensions
    {
        /// <summary>
        /// Determines whether a specified dataLevel is a sub-inventory data level
        /// </summary>
        /// <param name="dataLevel">The dataLevel to check</param>
        /// <returns>true if the dataLevel is a sub-inventory data level, false otherwise</returns>
        public static bool IsSubDataLevel(this DataLevel dataLevel)
        {
            // Depends only on the member's name, so subfacility, subinfo, subinsp and subfacinfo
            // all qualify, and renaming a member changes the answer.
            return dataLevel.ToString().StartsWith("sub");
        }

        /// <summary>
        /// Returns true if the specified data level is at facility level or above.
        /// </summary>
        /// <param name="dataLevel">DataLevel of interest</param>
        /// <returns>True if the specified data level is at facility level or above, false otherwise</returns>
        public static bool IsAtFacilityOrAbove(this DataLevel dataLevel)
        {
            // Levels not listed here fall through to false, including fac-prefixed detail levels
            // such as facinfo, the plain info level, subfacility and the stationary data logger
            // levels. This list is kept separately from GetParent.
            switch (dataLevel)
            {
                case DataLevel.catalog:
                case DataLevel.continuoussurveyfolder:
                case DataLevel.continuoussurveyreading:
                case DataLevel.storedderivation:
                case DataLevel.fac:
                case DataLevel.rightofway:
                case DataLevel.pipeline:
                case DataLevel.pipelineinfo:
                case DataLevel.pipelinemaintenance:
                case DataLevel.facilitypipeline:
                case DataLevel.facility:
                case DataLevel.system:
                case DataLevel.schedulingtypefacilityleveloverride:
                case DataLevel.idlist:
                case DataLevel.hierarchy:
                case DataLevel.notForReleaseOne:
                case DataLevel.series:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the parent DataLevel of a DataLevel, or null if no valid parent exists
        /// </summary>
        /// <param name="dataLevel">DataLevel of interest</param>
        /// <returns>Parent DataLevel of a DataLevel</returns>
        public static DataLevel? GetParent(this DataLevel dataLevel)
        {
            // Null marks a root level. An unlisted level throws, so each new enum member must be
            // added here or GetImmediateChildren will not list it as a child.
            switch (dataLevel)
            {
                case DataLevel.catalog:
                case DataLevel.storedderivation:
                case DataLevel.system:
                case DataLevel.schedulingtypefacilityleveloverride:
                case DataLevel.idlist:
                case DataLevel.hierarchy:
                case DataLevel.notForReleaseOne:
                    return null;
                case DataLevel.continuoussurveyfolder:
                    return DataLevel.pipeline;
                // Example chain: continuoussurveyreading goes to continuoussurveyfolder, then
                // pipeline, then rightofway, then system, whose parent is null.
                case DataLevel.continuoussurveyreading:
                    return DataLevel.continuoussurveyfolder;
                case DataLevel.fac:
                    return DataLevel.system;
                case DataLevel.rightofway:
                    return DataLevel.system;
                case DataLevel.pipeline:
                    return DataLevel.rightofway;
                case DataLevel.facilitypipeline:
                    return DataLevel.pipeline;
                case DataLevel.facility:
                    return DataLevel.facilitypipeline;
                case DataLevel.facinfo:
                    return DataLevel.facility;
                case DataLevel.facinsp:
                    return DataLevel.facility;
                case DataLevel.facmaint:
                    return DataLevel.facility;
                case DataLevel.info:
                    return DataLevel.facinfo;
                case DataLevel.insp:
                    return DataLevel.facinsp;
                case DataLevel.maint:
                    return DataLevel.facmaint;
                case DataLevel.subfacility:
                    return DataLevel.facility;
                case DataLevel.subinfo:
                    return DataLevel.facinfo;
                case DataLevel.subinsp:
                    return DataLevel.facinsp;
                case DataLevel.pipelineinfo:
                    return DataLevel.pipeline;
                case DataLevel.pipelinemaintenance:
                    return DataLevel.pipeline;
                case DataLevel.series:
                    return DataLevel.pipeline;
                case DataLevel.stationarydatalogger:
                    return DataLevel.pipeline;
                case DataLevel.stationarydataloggermeasurement:
                    return DataLevel.stationarydatalogger;
                case DataLevel.stationarydataloggerwaveform:
                    return DataLevel.stationarydatalogger;
                case DataLevel.stationarydataloggerwaveformmeasurement:
                    return DataLevel.stationarydataloggerwaveform;
                default:
                    throw new ArgumentOutOfRangeException(nameof(dataLevel), "No parent for " + dataLevel);
            }
        }

        /// <summary>
        /// Pairs facility with facilitypipeline, and each fac-prefixed info, inspection or
        /// maintenance level with its plain counterpart. The mapping is symmetric, so applying it
        /// twice returns the input, and every other level yields null instead of throwing.
        /// </summary>
        public static DataLevel? GetLogicalOneToOneDataLevel(this DataLevel dataLevel)
        {
            switch (dataLevel)
            {
                case DataLevel.facilitypipeline:
                    return DataLevel.facility;
                case DataLevel.facility:
                    return DataLevel.facilitypipeline;
                case DataLevel.facinfo:
                    return DataLevel.info;
                case DataLevel.facinsp:
                    return DataLevel.insp;
                case DataLevel.facmaint:
                    return DataLevel.maint;
                case DataLevel.info:
                    return DataLevel.facinfo;
                case DataLevel.insp:
                    return DataLevel.facinsp;
                case DataLevel.maint:
                    return DataLevel.facmaint;
                default:
                    return null;
            }
        }

        /// <summary>
        /// rightofway and pipeline share RightOfWayAndPipeline, and facinspmaint appears only in
        /// this switch. Unlisted levels such as catalog, fac, hierarchy or subfacinfo throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static PropertyTemplateContext GetDefaultPropertyTemplateContextForDataLevel(this DataLevel dataLevel)
        {
            switch (dataLevel)
            {
                case DataLevel.facinspmaint:
                    return PropertyTemplateContext.FacilityInspection_FacilityMaintenance;
                case DataLevel.rightofway:
                    return PropertyTemplateContext.RightOfWayAndPipeline;
                case DataLevel.pipeline:
                    return PropertyTemplateContext.RightOfWayAndPipeline;
                case DataLevel.pipelineinfo:
                    return PropertyTemplateContext.PipelineInformation;
                case DataLevel.pipelinemaintenance:
                    return PropertyTemplateContext.PipelineMaintenance;
                case DataLevel.series:
                    return PropertyTemplateContext.Series;
                case DataLevel.continuoussurveyfolder:
                    return PropertyTemplateContext.SurveyTypeSurveyFolder;
                case DataLevel.continuoussurveyreading:
                    return PropertyTemplateContext.SurveyTypeSurvey;
                case DataLevel.facility:
                    return PropertyTemplateContext.Facility;
                case DataLevel.subfacility:
                    return PropertyTemplateContext.SubFacility;
                case DataLevel.facilitypipeline:
                    return PropertyTemplateContext.FacilityPipeline;
                case DataLevel.facinfo:
                    return PropertyTemplateContext.FacilityInformation;
                case DataLevel.facinsp:
                    return PropertyTemplateContext.FacilityInspection;
                case DataLevel.facmaint:
                    return PropertyTemplateContext.FacilityMaintenance;
                case DataLevel.info:
                    return PropertyTemplateContext.FacilityTypeInformation;
                case DataLevel.maint:
                    return PropertyTemplateContext.FacilityTypeMaintenance;
                case DataLevel.insp:
                    return PropertyTemplateContext.FacilityTypeInspection;
                case DataLevel.subinfo:
                    return PropertyTemplateContext.SubFacilityTypeInformation;
                case DataLevel.subinsp:
                    return PropertyTemplateContext.SubFacilityTypeInspection;
                case DataLevel.system:
                    return PropertyTemplateContext.System;
                case DataLevel.stationarydatalogger:
                    return PropertyTemplateContext.StationaryDataLogger;
                case DataLevel.stationarydataloggermeasurement:
                    return PropertyTemplateContext.StationaryDataLoggerMeasurement;
                case DataLevel.stationarydataloggerwaveform:
                    return PropertyTemplateContext.StationaryDataLoggerWaveForm;
                case DataLevel.stationarydataloggerwaveformmeasurement:
                    return PropertyTemplateContext.StationaryDataLoggerWaveFormMeasurement;
                default:
                    throw new ArgumentOutOfRangeException(nameof(dataLevel));
            }
        }

        /// <summary>
        /// The fac-prefixed and plain forms of a level share one class type; for example, facinsp
        /// and insp both give Inspection. subinfo and subfacinfo both give SubInformation. Any
        /// other level, such as facility or pipeline, throws NotSupportedException.
        /// </summary>
        public static OutputClassType GetUserDefinedDerivationOutputClassType(this DataLevel level)
        {
            switch (level)
            {
                case DataLevel.facinsp:
                case DataLevel.insp:
                    return OutputClassType.Inspection;
                case DataLevel.facinfo:
                case DataLevel.info:
                    return OutputClassType.Information;
                case DataLevel.facmaint:
                case DataLevel.maint:
                    return OutputClassType.Maintenance;
                case DataLevel.subinfo:
                case DataLevel.subfacinfo:
                    return OutputClassType.SubInformation;
                case DataLevel.subinsp:
                    return OutputClassType.SubInspection;
                case DataLevel.continuoussurveyfolder:
                    return OutputClassType.ContinuousSurveyFolder;
                case DataLevel.continuoussurveyreading:
                    return OutputClassType.Continuous;
                default:
                    throw new NotSupportedException("Unsupported DataLevel for user defined derivations: " + level);
            }
        }

        /// <summary>
        /// Unions the ancestor chains of all inputs, so an ancestor shared by several chains
        /// appears once. An input level appears in the result only if it is an ancestor of another
        /// input. The order of the result is not guaranteed to follow the hierarchy.
        /// </summary>
        public static IEnumerable<DataLevel> GetPrerequisitesDataLevelsForBridgeImport(this IEnumerable<DataLevel> dataLevels)
        {
            var checkedDataLevels = new HashSet<DataLevel>();
            foreach (var dataLevel in dataLevels)
            {
                var allPrereqs = dataLevel.GetPrerequisitesDataLevelsForBridgeImport();
                checkedDataLevels.UnionWith(allPrereqs);
            }

            return checkedDataLevels.ToArray();
        }

        /// <summary>
        /// Collects every ancestor but not the level itself. For example, series gives pipeline,
        /// rightofway and system, and a root level such as catalog gives an empty array. A level
        /// that GetParent does not list throws, because the exception is not caught here.
        /// </summary>
        public static IEnumerable<DataLevel> GetPrerequisitesDataLevelsForBridgeImport(this DataLevel dataLevel)
        {
            var checkedDataLevels = new HashSet<DataLevel>();
            var parent = dataLevel.GetParentForBridge();
            while (parent != null)
            {
                if (!checkedDataLevels.Add(parent.Value))
                {
                    // We have seen all these DataLevels already
                    break;
                }

                // The next step uses the bridge parent again, so a chain passing through hierarchy
                // also continues through rightofway.
                parent = parent.Value.GetParentForBridge();
            }

            return checkedDataLevels.ToArray();
        }

        /// <summary>
        /// GetParent treats hierarchy as a root, but for bridge import it counts as a child of
        /// rightofway, so its prerequisites become rightofway and system.
        /// </summary>
        private static DataLevel? GetParentForBridge(this DataLevel dataLevel)
        {
            if (dataLevel == DataLevel.hierarchy)
            {
                return DataLevel.rightofway;
            }

            return dataLevel.GetParent();
        }

        /// <summary>
        /// Example: the children of pipeline are continuoussurveyfolder, facilitypipeline,
        /// pipelineinfo, pipelinemaintenance, series and stationarydatalogger. The bridge redirect
        /// is not applied here, so hierarchy is not a child of rightofway.
        /// </summary>
        public static IEnumerable<DataLevel> GetImmediateChildren(this DataLevel dataLevel)
        {
            // Calls GetParent on every enum member. A member unlisted there is never a child.
            return Enum.GetValues(typeof(DataLevel)).Cast<DataLevel>().Where(x => GetParentOrNull(x) == dataLevel).ToArray();
        }

        /// <summary>
        /// Turns GetParent's exception for unlisted levels into null, so that probing every enum
        /// member cannot fail.
        /// </summary>
        private static DataLevel? GetParentOrNull(DataLevel dataLevel)
        {
            try
            {
                return dataLevel.GetParent();
            }
            catch (ArgumentOutOfRangeException)
            {
                return null;
            }
        }
    }
}
