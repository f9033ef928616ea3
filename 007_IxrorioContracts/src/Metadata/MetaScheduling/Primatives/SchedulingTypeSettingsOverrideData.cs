/*
 * Scheduling type settings plus a required SchedulingTypeId alongside the inherited nullable Id.
 */
using System;

namespace Ixrorio.Contracts.Metadata.MetaScheduling.Primatives
{ 

    public class SchedulingTypeSettingsOverrideData : SchedulingTypeSettingsData
    {
        public Guid SchedulingTypeId { get; set; }
    }
}
