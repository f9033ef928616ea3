/*
 * Exposes scheduling type settings by Guid id or as full, raw and override lists, plus an
 * auto-select filter.
 */
namespace Ixrorio.Metadata.MetaScheduling
{
    using System;
    using System.Collections.Generic;
    using Contracts.Metadata.MetaScheduling.Primatives;
    using Contracts.Query.Filters.Primitives;

    public interface IMetaSchedulingTypeProvider 
    {
        void Initialize();
        SchedulingTypeSettingsData GetFor(Guid id);
        IEnumerable<SchedulingTypeSettingsData> GetSchedulingTypes();
        IEnumerable<SchedulingTypeSettingsData> GetSchedulingTypesRaw();
        IEnumerable<SchedulingTypeSettingsData> GetSchedulingTypesOverrides();
        /// <summary>
        /// Looks up by scheduling type name rather than by Guid id, unlike GetFor.
        /// </summary>
        FilterData GetAutoSelectFilterForSchedulingType(string schedulingTypeName);
    }
}
