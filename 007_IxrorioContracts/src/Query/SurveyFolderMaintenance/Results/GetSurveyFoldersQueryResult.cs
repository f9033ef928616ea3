/*
 * Result listing survey folder specifications as an array, null until assigned.
 */
using Ixrorio.Contracts.Query.SurveyFolderMaintenance.Primitives;

namespace Ixrorio.Contracts.Query.SurveyFolderMaintenance.Results
{
    public class GetSurveyFoldersQueryResult
    {
        public SurveyFolderSpecification[] SurveyFolders { get; set; }
    }
}
