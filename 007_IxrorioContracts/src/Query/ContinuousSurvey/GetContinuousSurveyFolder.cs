/*
 * Query input that names a continuous survey folder by Guid, together with a parent name string.
 */
using System;


namespace Ixrorio.Contracts.Query.ContinuousSurvey
{
    public class GetContinuousSurveyFolder 
    {
        public Guid ContinuousSurveyFolderId { get; set; }
        public string ParentName { get; set; }
    }
}
