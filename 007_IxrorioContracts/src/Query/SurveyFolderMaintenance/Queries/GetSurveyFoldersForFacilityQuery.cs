/*
 * Parameterless query; its type alone identifies the request.
 */
namespace Ixrorio.Contracts.Query.SurveyFolderMaintenance.Queries
{
    public class GetSurveyFoldersForFacilityQuery
    {
    }
}
