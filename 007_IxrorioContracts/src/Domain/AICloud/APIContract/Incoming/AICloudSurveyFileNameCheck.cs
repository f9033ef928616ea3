/*
 * Survey file name check result; AllNamesAvailable is true when the IsEmpty extension reports
 * ExistingSurveyFileSummaries empty.
 */
using Meldemex.Core.Extensions;
using Newtonsoft.Json;

namespace Ixrorio.Contracts.Domain.AICloud.APIContract.Incoming
{
    public class AICloudSurveyFileNameCheck
    {
        public bool AllNamesAvailable => ExistingSurveyFileSummaries.IsEmpty();

        public AICloudSurveyFileSummary[] ExistingSurveyFileSummaries { get; set; } 
    }
}
