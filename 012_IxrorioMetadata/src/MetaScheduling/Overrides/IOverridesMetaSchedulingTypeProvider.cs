/*
 * Applies scheduling type overrides to a SchedulingTypeSettingsData sequence and lists the
 * overrides as SchedulingTypeSettingsOverrideData.
 */
namespace Ixrorio.Metadata.MetaScheduling.Overrides
{
    using System.Collections.Generic;
    using Contracts.Metadata.MetaScheduling.Primatives;

    public interface IOverridesMetaSchedulingTypeProvider
    {
        IEnumerable<SchedulingTypeSettingsData> ApplySchedulingTypesOverrides(IEnumerable<SchedulingTypeSettingsData> types );
        IEnumerable<SchedulingTypeSettingsOverrideData> GetSchedulingTypesOverrides();
    }
}
