/*
 * Carries one set of captured property values for a build-survey request, together with the survey
 * type, an inspection meta parent key and the Guids of the facilities it may apply to.
 */
using System;
using Ixrorio.Contracts.Domain.BuildSurvey.Primitives;
using Ixrorio.Contracts.Domain.Facilities.DataProcessing;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.BuildSurvey
{
    public class BuildSurveyCommand
    {
        public BuildSurveyType BuildSurveyType { get; set; }
        public MetaParentKey InspectionMetaParentKey { get; set; }
        public Guid[] AvailableFacilities { get; set; }
        public PropertyNameAndValue[] CapturedValues { get; set; }
    }
}
