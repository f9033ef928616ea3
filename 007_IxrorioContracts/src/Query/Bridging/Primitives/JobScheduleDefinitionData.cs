/*
 * Holds the settings of a job schedule: a time, a seed date, the frequency mode and optional day,
 * second day, month, week, day-of-week and monthly frequency values. Only Id and FrequencyMode are
 * non-nullable; every other field may be null.
 */
using System;
using Ixrorio.Contracts.Domain.EmailNotifications;
using Ixrorio.Contracts.Domain.EmailNotifications.Primitives;

namespace Ixrorio.Contracts.Query.Bridging.Primitives
{
    public class JobScheduleDefinitionData
    {
        public Guid Id { get; set; }
        public DateTime? Time { get; set; }
        public DateTime? SeedDate { get; set; }
        public JobScheduleFrequencyType FrequencyMode { get; set; }
        public int? Day { get; set; }
        public int? SecondDay { get; set; }
        public int? Month { get; set; }
        public int? Week { get; set; }
        public FrequencyDayOfWeek? FrequencyDayOfWeek { get; set; }
        public MonthlyFrequency? MonthlyFrequency { get; set; }
    }
}
