/*
 * Query carrying a single facility survey folder id and nothing else.
 */
using System;

namespace Ixrorio.Contracts.Query.SurveyFolderMaintenance.Queries
{
    public class GetInspectionReferencesForSurveyFolderQuery
    {
        public Guid FacilitySurveyFolderId { get; set; }
    }
}
