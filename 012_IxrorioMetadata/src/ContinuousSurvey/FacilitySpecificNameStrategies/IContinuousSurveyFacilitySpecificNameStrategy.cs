/*
 * Describes one naming scheme for continuous survey storage. AppliesTo tells whether the scheme
 * fits a FacilityCode, and the string properties then give the table, column and field names to
 * use for that facility's surveys, survey folders and readings.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.ContinuousSurvey.FacilitySpecificNameStrategies
{
    public interface IContinuousSurveyFacilitySpecificNameStrategy
    {
        bool AppliesTo(FacilityCode facilityCode);

        IEnumerable<string> InspectionColumns { get; }
        IEnumerable<string> SurveyFolderColumns { get; }
        IEnumerable<string> ReadingColumns { get; }
        string SurveyFolderId { get; }
        string TableName { get; }
        string PlotPoint { get; }
        string Point { get; }
        string Alpha { get; }
        string OriginalPoint { get; }
        string OriginalAlpha { get; }
        string SurveyFolderTableName { get; }
        string Surveyor { get; }
        string SurveyVendor { get; }
        string PipelineId { get; }
        string SurveyName { get; }
        string SurveyDate { get; }
    }
}
