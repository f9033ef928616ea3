/*
 * Flags enum; None is 0, so UnRegistered | Existing gives 3.
 */
using System;

namespace Ixrorio.Contracts.Domain.BuildSurvey.Primitives
{
    [Flags]
    public enum SurveySnapToMilePostType
    {
        None = 0,

        UnRegistered = 1,

        Existing = 2
    }
}
