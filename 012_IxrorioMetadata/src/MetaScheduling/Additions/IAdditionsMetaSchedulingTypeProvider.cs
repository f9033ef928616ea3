/*
 * Supplies additional scheduling types as SchedulingTypeSettingsData entries through its one
 * member.
 */
namespace Ixrorio.Metadata.MetaScheduling.Additions
{
    using System.Collections.Generic;
    using Contracts.Metadata.MetaScheduling.Primatives;

    public interface IAdditionsMetaSchedulingTypeProvider
    {
        IEnumerable<SchedulingTypeSettingsData> GetSchedulingTypeAdditions();
    }
}
