/*
 * Changes an email report and has the same members as AddEmailReportCommand: report ids, options,
 * name, no-data flag, mode, hierarchy scope, timing, and a schedule made of Frequency plus
 * optional day, week, month and day-of-week parts.
 */
using System;
using Ixrorio.Contracts.Domain.EmailNotifications.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Commands;

namespace Ixrorio.Contracts.Domain.EmailNotifications
{
    public class ModifyEmailReportCommand
    {
        public Guid EmailReportId { get; set; }
        public Guid ReportFsoiId { get; set; }
        public EditOptionsCommand AssociatedReportOption { get; set; }
        public string Name { get; set; }
        public bool SendNoDataFound { get; set; }
        public EmailReportMode Mode { get; set; }
        public EmailReportHierarchyMode HierarchyMode { get; set; }
        public DateTime? Time { get; set; }          //timespan
        public DateTime? SeedDate { get; set; }   // Starting date
        /// <summary>
        /// Plain Guids, whereas EmailReportData keeps EmailReportHierarchyData records, so building
        /// those records also needs the report id for each one.
        /// </summary>
        public Guid[] ReportHierarchy { get; set; }


        // job schedule definitions
        public JobScheduleFrequencyType Frequency { get; set; }
        /// <summary>
        /// Each nullable part can be left unset, and nothing here checks them against Frequency.
        /// </summary>
        public int? Day { get; set; }
        public int? SecondDay { get; set; }
        public int? Month { get; set; }
        public int? Week { get; set; }
        public FrequencyDayOfWeek? FrequencyDayOfWeek{ get; set; }
        public MonthlyFrequency? MonthlyFrequency { get; set; }
	    public DateTime? NextRunDateTime { get; set; }
    }
}
