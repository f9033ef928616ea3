/*
 * Schedule definition payload that lists its scheduling type setting ids. ScheduleByRightOfWay is
 * nullable, unlike the install and override flags.
 */
using System;

namespace Ixrorio.Contracts.Metadata.MetaScheduling.Primatives
{ 

    public class ScheduleDefinitionData
    {
        public Guid Id { get; set; }
        public string ScheduleName { get; set; }
        public bool IsInstalled { get; set; }
        public bool IsOverride { get; set; }
        public bool? ScheduleByRightOfWay { get; set; }
        public Guid[] ScheduleTypeSettingIdList { get; set; }
    }
}
