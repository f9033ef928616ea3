/*
 * Carries a full bridge definition: installation and deletion flags, import and export scheduling
 * (flags, intervals, times of day, job schedule ids and definitions, next run times), ownership
 * and audit fields, and its data items, external data items and on-demand options. The constructor
 * sets all three collections to empty values rather than null. AddNewDataItem adds a data item to
 * the definition: it first applies the definition's on-demand options to the item, then appends
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Ixrorio.Contracts.Domain.Bridging.Commands;
using Ixrorio.Contracts.Domain.Bridging.Primitives;
using Ixrorio.Contracts.Domain.FieldComputer;
using Ixrorio.Contracts.Domain.MobileSurvey.Incoming;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.Bridging.Primitives
{
    /// <summary>
    /// These KnownType entries tell the data contract serializer which extra types, including
    /// CompletedSurvey, may appear inside loosely typed members when the definition is serialized.
    /// </summary>
    [KnownType(typeof(string[]))]
    [KnownType(typeof(FieldComputerReceiveSurveyAssignment))]
    [KnownType(typeof(UpdatedSurveyValues))]
    [KnownType(typeof(CompletedSurvey))]
    public class BridgeDefinitionData
    {
        public BridgeDefinitionData()
        {
            DataItems = new BridgeDataItemData[0];
            ExternalDataItems = new ExternalDataItemData[0];
            OnDemandOptions = new Dictionary<string, BridgeOnDemandOption>();
        }

        public Guid Id { get; set; }

        public bool IsInstalled { get; set; }

        public string ExternalSystem { get; set; }

        public TransferMethod TransferMethod { get; set; }

        public bool IsImportScheduled { get; set; }

        public bool IsExportScheduled { get; set; }

        public ExportMode ExportMode { get; set; }

        public bool ReindexAfterImport { get; set; }

        public string Filter { get; set; }

        public bool UseFacilityKey { get; set; }

        public BridgeAccessLevel AccessLevel { get; set; }
        public Guid? UserProfileId { get; set; }
        public Guid? LastUpdatedUserProfileId { get; set; }
        public DateTime? LastUpdatedDateTime { get; set; }

        /// <summary>
        /// Import and export each have their own optional job schedule id, next run time and
        /// schedule definition; null means none is set.
        /// </summary>
        public Guid? ImportJobScheduleId { get; set; }
        public Guid? ExportJobScheduleId { get; set; }

        public DateTime? NextImportDateTime { get; set; }
        public DateTime? NextExportDateTime { get; set; }

        public JobScheduleDefinitionData ImportJobScheduleDefinitionData { get; set; }

        public JobScheduleDefinitionData ExportJobScheduleDefinitionData { get; set; }

        public bool IsDeleted { get; set; }

        public TimeInterval ImportTimeInterval { get; set; }

        public TimeSpan ImportTimeOfDay { get; set; }

        public TimeInterval ExportTimeInterval { get; set; }

        public TimeSpan ExportTimeOfDay { get; set; }

        public bool HasNewFacilities { get; set; }

        public BridgeDataItemData[] DataItems { get; set; }

        public bool BullhornAssignAnnualSurvey { get; set; }

        public bool BullhornAssignPeriodicSurvey { get; set; }

        public bool RenameImportFile { get; set; }

        public string ApiToken { get; set; }

        public ExternalDataItemData[] ExternalDataItems { get; set; }

        public IDictionary<string, BridgeOnDemandOption> OnDemandOptions { get; set; }


        /// <summary>
        /// Changes the passed item in place and returns the same instance, so the caller's
        /// reference already carries the applied survey settings.
        /// </summary>
        public BridgeDataItemData AddNewDataItem(BridgeDataItemData dataItem)
        {
            // Options are applied only when at least one is present; with a null or empty
            // dictionary the item keeps the survey settings it arrived with. When options exist, a
            // null dataItem throws NullReferenceException here; otherwise it is appended as null.
            if (OnDemandOptions != null && OnDemandOptions.Any())
            {
                dataItem.SetSurveyAssignmentOptions(OnDemandOptions);
            }

            // DataItems is rebuilt as a new array, so earlier references to the old array miss the
            // added item.
            var existing = DataItems.ToList();
            existing.Add(dataItem);

            DataItems = existing.ToArray();

            return dataItem;
        }
    }
}
