/*
 * Supplies installed time-between-surveys entries as MetaTimeBetweenSurveysItem values.
 */
namespace Ixrorio.Metadata.MetaScheduling.Installed
{
    using System.Collections.Generic;

    public interface IInstalledMetaTimeBetweenSurveysProvider
    {
        IEnumerable<MetaTimeBetweenSurveysItem> GetTimeBetweenSurveys();
    }
}
