using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaScheduling.Additions
{
    /// <summary>
    /// A time-between-surveys setting the customer added (table TimeBetweenSurveysSettingAddition,
    /// keys in Wkmk.TimeBetweenSurveysSettingAddition).
    /// </summary>
    public class TimeBetweenSurveysSettingAddition : Entity, IAggregateRoot
    {
    }
}
