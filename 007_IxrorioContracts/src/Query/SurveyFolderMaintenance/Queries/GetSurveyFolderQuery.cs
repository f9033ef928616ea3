/*
 * Query selecting one survey folder by its facility survey folder id.
 */
using System;

namespace Ixrorio.Contracts.Query.SurveyFolderMaintenance.Queries
{
    public class GetSurveyFolderQuery
    {
        public Guid FacilitySurveyFolderId { get; set; }
    }
}
