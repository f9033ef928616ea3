/*
 * Flat, mutable data holder describing an email report definition and its schedule: mode,
 * hierarchy mode, time, seed date, day, week and month fields, and frequency settings.
 */
using System;
using Ixrorio.Contracts.Domain.EmailNotifications;
using Ixrorio.Contracts.Domain.EmailNotifications.Primitives;

namespace Ixrorio.Contracts.Query.EmailNotifications
{
    public class EmailReportDefinitionData
    {
        public Guid EmailReportId { get; set; }
        public Guid ReportFsoiId { get; set; }
        public string Name { get; set; }
        public bool SendNoDataFound { get; set; }
        public EmailReportMode Mode { get; set; }
        public EmailReportHierarchyMode HierarchyMode { get; set; }
        /// <summary>
        /// The nullable schedule fields may be left null; nothing here checks them against
        /// FrequencyMode.
        /// </summary>
        public DateTime? Time { get; set; }
        public DateTime? SeedDate { get; set; }
        public int? Day { get; set; }
        public int? SecondDay { get; set; }
        public int? Month { get; set; }
        public int? Week { get; set; }
        public FrequencyDayOfWeek? FrequencyDayOfWeek { get; set; }
        public MonthlyFrequency? MonthlyFrequency { get; set; }
        public JobScheduleFrequencyType FrequencyMode { get; set; }
        /// <summary>
        /// NextRunDateTime alone is virtual, so a subclass may override it.
        /// </summary>
        public virtual DateTime? NextRunDateTime { get; set; }
        public Guid? JobScheduleDefinitionId { get; set; }
    }
}
