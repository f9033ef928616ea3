/*
 * Result that wraps the single FacilitySurveyFolderItem returned for a survey folder query.
 */
using Ixrorio.Contracts.Query.SurveyFolderMaintenance.Primitives;

namespace Ixrorio.Contracts.Query.SurveyFolderMaintenance.Results
{
    public class GetSurveyFolderQueryResult
    {
        public FacilitySurveyFolderItem SurveyFolder { get; set; }
    }
}
