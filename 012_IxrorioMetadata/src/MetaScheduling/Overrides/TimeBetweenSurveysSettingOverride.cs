using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
    /// <summary>
    /// The customer's override of a time-between-surveys setting (table
    /// TimeBetweenSurveysSettingOverride, keys in Wkmk.TimeBetweenSurveysSettingOverride).
    /// </summary>
    public class TimeBetweenSurveysSettingOverride : Entity, IAggregateRoot
    {
    }
}
