/*
 * Supplies time-between-surveys additions as TimeBetweenSurveysData entries through its one
 * member.
 */
namespace Ixrorio.Metadata.MetaScheduling.Additions
{
    using System.Collections.Generic;
    using Contracts.Metadata.MetaScheduling.Primatives;

    public interface IAdditionsMetaTimeBetweenSurveysProvider
    {
        IEnumerable<TimeBetweenSurveysData> GetTimeBetweenSurveys();
    }
}
