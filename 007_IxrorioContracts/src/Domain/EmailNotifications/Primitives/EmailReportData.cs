/*
 * Stored state of an email report: its definition fields, last and next run times, hierarchy link
 * records and job schedule, plus JobScheduleDefinitionId and the IsInstalled and IsOverride flags.
 */
using System;

namespace Ixrorio.Contracts.Domain.EmailNotifications.Primitives
{
    public class EmailReportData
    { 
        public Guid Id { get; set; }
        public Guid ReportFsoiId { get; set; }
        public string Name { get; set; }
        public bool SendNoDataFound { get; set; }
        public EmailReportMode Mode { get; set; }
        public EmailReportHierarchyMode HierarchyMode { get; set; }
        public DateTime? Time { get; set; }          //timespan
        public DateTime? SeedDate { get; set; }   // Starting date

        public DateTime? LastRunDate { get; set; }

        public DateTime? NextRunDateTime { get; set; }

        public EmailReportHierarchyData[] ReportHierarchy { get; set; }
      
        // job schedule definition
        public virtual int? Day { get; set; }
        public virtual int? SecondDay { get; set; }

        public virtual int? Month { get; set; }

        public virtual int? Week { get; set; }

        public virtual FrequencyDayOfWeek? FrequencyDayOfWeek { get; set; }
        public virtual MonthlyFrequency? MonthlyFrequency { get; set; }
        public bool IsInstalled { get; set; }
        public bool IsOverride { get; set; }
        /// <summary>
        /// The schedule members are virtual and can be overridden. This one is named FrequencyMode
        /// here but Frequency on the add and modify commands, so mapping by property name will not
        /// pair them.
        /// </summary>
        public virtual JobScheduleFrequencyType FrequencyMode { get; set; }

        public virtual Guid JobScheduleDefinitionId { get; set; } 
    }
}
