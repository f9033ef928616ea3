/*
 * Result that lists, for each facility type name, how many references point to a survey folder.
 */
using Ixrorio.Contracts.Query.SurveyFolderMaintenance.Primitives;

namespace Ixrorio.Contracts.Query.SurveyFolderMaintenance.Results
{
    public class GetInspectionReferencesForSurveyFolderQueryResult
    {
        public InspectionReferenceToSurveyFolder[] InspectionReferences { get; set; }
    }
}
