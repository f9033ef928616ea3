/*
 * Record of one queued job, built in full by an eighteen-argument constructor. Most properties
 * have private setters. State, StartTime and Error stay publicly settable, and EndTime,
 * ValidationTime and ImportStagingId change only through their Set methods. PreviewAvailable is
 * derived once from the constructor's state and does not follow later assignments to State.
 */
using System;
using Ixrorio.Contracts.Domain.Bridging.Primitives;
using Ixrorio.Contracts.Domain.JobService;

namespace Ixrorio.Contracts.Query.JobService
{
    public class JobData
    {
        public JobData(Guid id, DateTime enqueueTime, JobQueueState state, JobDirection direction, string serializedDefinition, Guid? configurationId, Guid? importStagingId, TriggerMethod triggerMethod, DateTime? bullhornStartDate, DateTime? bullhornEndDate, DateTime? validationTime, DateTime? startTime, DateTime? endTime, string error, string summary, JobType jobType, Guid? userProfileId, bool previewEnabled)
        {
            Id = id;
            EnqueueTime = enqueueTime;
            State = state;
            Direction = direction;
            SerializedDefinition = serializedDefinition;
            ConfigurationId = configurationId;
            ImportStagingId = importStagingId;
            TriggerMethod = triggerMethod;
            BullhornStartDate = bullhornStartDate;
            BullhornEndDate = bullhornEndDate;
            ValidationTime = validationTime;
            StartTime = startTime;
            EndTime = endTime;
            Error = error;
            Summary = summary;
            JobType = jobType;
            UserProfileId = userProfileId;
            PreviewEnabled = previewEnabled;
            // True only when the initial state is JobQueueState.PreviewsAvailable. PreviewEnabled
            // comes straight from its argument, so the two flags can differ.
            PreviewAvailable = state == JobQueueState.PreviewsAvailable;
        }

        public Guid Id { get; private set; }

        public DateTime EnqueueTime { get; private set; }

        public JobQueueState State { get; set; }

        public JobDirection Direction { get; private set; }

        public TriggerMethod TriggerMethod { get; private set; }

        public string SerializedDefinition { get; private set; }

        public Guid? ConfigurationId { get; private set; }

        public Guid? ImportStagingId { get; private set; }

        public DateTime? BullhornStartDate { get; private set; }

        public DateTime? BullhornEndDate { get; private set; }

        public DateTime? ValidationTime { get; private set; }

        public DateTime? StartTime { get; set; }

        public DateTime? EndTime { get; private set; }

        public string Error { get; set; }

        public string Summary { get; private set; }

        public JobType JobType { get; private set; }

        public Guid? UserProfileId { get; private set; }

        public bool PreviewEnabled { get; private set; }

        public bool PreviewAvailable { get; private set; }

        /// <summary>
        /// EndTime has a private setter, so after construction only this method changes it; each
        /// call overwrites the earlier value.
        /// </summary>
        public void SetEndTime(DateTime dateTime)
        {
            EndTime = dateTime;
        }

        /// <summary>
        /// The only way to change ValidationTime after construction; each call overwrites the
        /// earlier value.
        /// </summary>
        public void SetValidationTime(DateTime dateTime)
        {
            ValidationTime = dateTime;
        }

        /// <summary>
        /// The only way to change ImportStagingId after construction; it replaces any id passed to
        /// the constructor, including null.
        /// </summary>
        public void SetImportStagingId(Guid importStagingId)
        {
            ImportStagingId = importStagingId;
        }
    }
}
