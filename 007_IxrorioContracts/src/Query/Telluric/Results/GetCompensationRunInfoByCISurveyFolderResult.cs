/*
 * Returns the compensation run infos found for a CI survey folder.
 */
using Ixrorio.Contracts.Query.Telluric.Primitives;

namespace Ixrorio.Contracts.Query.Telluric.Results
{
    public class GetCompensationRunInfoByCISurveyFolderResult
    {
        public CompensationRunInfo[] Infos { get; set; }
    }
}
