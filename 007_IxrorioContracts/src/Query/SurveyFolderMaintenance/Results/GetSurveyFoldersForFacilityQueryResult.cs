/*
 * Result listing facility survey folder items as an array, null until assigned.
 */
using Ixrorio.Contracts.Query.SurveyFolderMaintenance.Primitives;

namespace Ixrorio.Contracts.Query.SurveyFolderMaintenance.Results
{
    public class GetSurveyFoldersForFacilityQueryResult
    {
        public FacilitySurveyFolderItem[] SurveyFolders { get; set; }
    }
}
