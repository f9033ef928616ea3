/*
 * Asks for the compensation runs tied to one CI survey folder.
 */
using System;

namespace Ixrorio.Contracts.Query.Telluric.Queries
{
    public class GetCompensationRunInfoByCISurveyFolderQuery
    {
        public Guid CISurveyFolderId { get; set; }
    }
}
