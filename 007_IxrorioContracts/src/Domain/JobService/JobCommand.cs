/*
 * Job settings with the same eight values as EnqueueJobCommand, built either directly or by
 * copying one. Both constructors take the user Guid before the two optional dates. The shorter
 * constructor passes null for both dates.
 */
using System;
using Ixrorio.Contracts.Domain.Bridging.Primitives;

namespace Ixrorio.Contracts.Domain.JobService
{
    public class JobCommand
    {
        public JobCommand(JobType jobType, Guid? configurationId, bool previewEnabled, TriggerMethod triggerMethod, JobDirection direction, Guid? userId)
            : this(jobType, configurationId, previewEnabled, triggerMethod, direction, userId, null, null)
        {
        }
        public JobCommand(JobType jobType, Guid? configurationId, bool previewEnabled, TriggerMethod triggerMethod, JobDirection direction, Guid? userId, DateTime? bullhornStartDate, DateTime? bullhornEndDate)
        {
            // Argument order differs from property order, so keep the constructor call and this
            // body aligned when adding values.
            ConfigurationId = configurationId;
            PreviewEnabled = previewEnabled;
            TriggerMethod = triggerMethod;
            Direction = direction;
            BullhornStartDate = bullhornStartDate;
            BullhornEndDate = bullhornEndDate;
            JobType = jobType;
            UserProfileId = userId;
        }
        public Guid? ConfigurationId { get; set; }
        public bool PreviewEnabled { get; set; }
        public TriggerMethod TriggerMethod { get; set; }
        public JobDirection Direction { get; set; }
        public DateTime? BullhornStartDate { get; set; }
        public DateTime? BullhornEndDate { get; set; }

        public JobType JobType { get; set; }
        public Guid? UserProfileId { get; set; }

        /// <summary>
        /// Copies all eight values one to one; a property added to EnqueueJobCommand must be added
        /// here or it is dropped. A null command throws NullReferenceException.
        /// </summary>
        public static JobCommand FromEnqueueJobCommand(EnqueueJobCommand command)
        {
            return new JobCommand(
                command.JobType,
                command.ConfigurationId,
                command.PreviewEnabled,
                command.TriggerMethod,
                command.Direction,
                command.UserProfileId,
                command.BullhornStartDate,
                command.BullhornEndDate);
        }
    }
}
