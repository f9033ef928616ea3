using System;

namespace Ixrorio.Contracts.Domain.BuildSurvey.Primitives
{
    /// <summary>
    /// Treat these values as distinct members. AssignPeriodicSurvey = 3 has the same bits as
    /// NoSurveyAssignments | AssignSurvey.
    /// </summary>
    [Flags]
    public enum BuildSurveyType
    {
        /// <summary>
        /// This is a non-survey case when survey assignment option is "NEVER"
        /// </summary>
        NoSurveyAssignments = 1,

        /// <summary>
        /// setup survey assignment for a facility
        /// </summary>
        AssignSurvey = 2,

        /// <summary>
        /// setup periodic survey assignment for a facility
        /// </summary>
        AssignPeriodicSurvey = 3,

        /// <summary>
        /// automatically setup survey assignment based on matrix setting
        /// </summary>
        AutomaticAssignment = 4
    }
}
