/*
 * Message carrying the settings for one job: type, optional configuration and user, preview flag,
 * trigger, direction and an optional date range. All properties stay publicly settable after
 * construction. JobCommand.FromEnqueueJobCommand copies every one of them.
 */
using System;
using Ixrorio.Contracts.Domain.Bridging.Primitives;

namespace Ixrorio.Contracts.Domain.JobService
{
    public class EnqueueJobCommand
    {
        /// <summary>
        /// Chains to the full constructor with both Bullhorn dates null.
        /// </summary>
        public EnqueueJobCommand(JobType jobType, Guid? configurationId, bool previewEnabled, TriggerMethod triggerMethod, JobDirection direction, Guid? userId)
            : this(jobType, configurationId, previewEnabled, triggerMethod, direction, userId, null, null)
        {
        }

        public EnqueueJobCommand(JobType jobType, Guid? configurationId, bool previewEnabled, TriggerMethod triggerMethod, JobDirection direction, Guid? userId, DateTime? bullhornStartDate, DateTime? bullhornEndDate)
        {
            ConfigurationId = configurationId;
            PreviewEnabled = previewEnabled;
            TriggerMethod = triggerMethod;
            Direction = direction;
            BullhornStartDate = bullhornStartDate;
            BullhornEndDate = bullhornEndDate;
            JobType = jobType;
            // The userId argument lands in UserProfileId.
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
    }
}
