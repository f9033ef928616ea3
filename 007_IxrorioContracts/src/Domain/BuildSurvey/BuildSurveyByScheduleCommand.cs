/*
 * Carries a build-survey request in two parts. New inspections come as arrays of captured property
 * values, and existing inspections are keyed by Guid with their values. BuildSurveyType and
 * InspectionMetaParentKey apply to the whole request.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Contracts.Domain.BuildSurvey.Primitives;
using Ixrorio.Contracts.Domain.Facilities.DataProcessing;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.BuildSurvey
{
    public class BuildSurveyByScheduleCommand
    {
        public BuildSurveyType BuildSurveyType { get; set; }
        public MetaParentKey InspectionMetaParentKey { get; set; }
        public BuildSurveyNewInspection[] NewFacilityInspections { get; set; }
        /// <summary>
        /// Each Guid maps to the property names and values captured for that existing inspection.
        /// </summary>
        public IDictionary<Guid, PropertyNameAndValue[]> ExistingFacilityInspections { get; set; }
    }

    /// <summary>
    /// New facility inspection data.
    /// </summary>
    public class BuildSurveyNewInspection
    {
        /// <summary>
        /// Stores the caller's array reference rather than a copy, and accepts null.
        /// </summary>
        public BuildSurveyNewInspection(PropertyNameAndValue[] capturedValues)
        {
            CapturedValues = capturedValues;
        }

        public PropertyNameAndValue[] CapturedValues { get; set; }
    }
}
