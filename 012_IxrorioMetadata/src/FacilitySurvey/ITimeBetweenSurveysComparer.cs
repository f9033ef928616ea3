using System;

namespace Ixrorio.Metadata.FacilitySurvey
{
    public interface ITimeBetweenSurveysComparer
    {
        int Compare(Guid id, Guid idToCompare);
    }
}
