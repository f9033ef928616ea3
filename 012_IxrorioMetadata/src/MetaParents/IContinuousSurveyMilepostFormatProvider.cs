/*
 * Gives the milepost format string for a survey id.
 */
using System;

namespace Ixrorio.Metadata.MetaParents
{
    public interface IContinuousSurveyMilepostFormatProvider
    {
        string GetFormatForSurveyId(Guid surveyId);
    }
}
